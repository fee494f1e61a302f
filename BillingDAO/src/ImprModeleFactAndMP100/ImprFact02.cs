using System;
using ADODB;
using System.Data.Odbc;
using Microsoft.VisualBasic;
using BillingDAO.Libraries;
using BillingDAO.Tables;
using BillingDAO.LibrariesBdd;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Per-invoice data lives in the StruImprFactures argument that every method receives by ref,
    /// not in fields. The properties below hold only helper objects, built once in the constructor.
    /// </summary>
    public class ImprFact02
    {
        /// <summary>
        /// Run arguments given to the constructor and passed on to the helpers built there, so they
        /// must be set before those helpers are created.
        /// </summary>
        ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Hub through which every library, table-filling, lookup and sibling-printer call is
        /// reached (ImprFact01, ImprFact03, ImprFact06, Factures02). It is shared with the helpers
        /// built in the constructor.
        /// </summary>
        ClassesDAO ClassesDAO { get; set; }
        /// <summary>
        /// Resets table structures. It is used for strLfi and strLfiForMod before each printing
        /// pass, and for strDmo when the invoice has no foreign conversion rate.
        /// </summary>
        RazStructTables RazStructTables { get; set; }
        ExportDossierCoala01 ExportDossierCoala01{ get; set; }
        ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        /// <summary>
        /// Source of the foreign-currency decimal count used by lRenvNbreDecimalesDeviseEtrangere
        /// for every foreign rounding and formatting in this class.
        /// </summary>
        Devise01 Devise01 { get; set; }

        /// <summary>
        /// The two shared objects are stored first because the helper constructors below are given
        /// these properties.
        /// </summary>
        public ImprFact02(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            RazStructTables = new RazStructTables();
            ExportDossierCoala01 = new BillingDAO.Libraries.ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }
        /// <summary>
        /// Turns the VAT buckets built by InitCpteursTVALfaImprFact and CumulCpteursTVALfaImprFact
        /// into per-rate VAT amounts and invoice totals. For each bucket, VAT is HT × rate / 100,
        /// rounded to the local decimal count. Totals are added onto the zeros left by
        /// RazCpteursTVALfaImprFact, so calling this twice without a reset would double them.
        /// Foreign figures are computed the same way when the invoice is foreign. Returns false
        /// after reporting an exception.
        /// </summary>
        private bool CalcMontantTVATotalTTC(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // With no bucket the loop is skipped and the totals keep the zeros from the reset.
                // The loop below processes its first index before testing the bound, and this
                // guard is what makes index 0 exist.
                if(strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA > 0)
                {
                    int i = 0;
                    bool loopEnd = false;
                    while (!loopEnd)
                    {
                        // Example: a bucket with HT 80 at 20 % gets 80 × 20 / 100 = 16, rounded to
                        // lNbreDecimalesForMonnaie decimals.
                        strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVA = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantHT * strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfTaux / 100, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                        // TTC accumulates the rounded VAT plus the rounded HT of each bucket, so
                        // it is a sum of rounded per-rate parts. With buckets (HT 100, 5.5 %) and
                        // (HT 80, 20 %), TTC becomes 105.5 + 96 = 201.5.
                        strImprFacturesArg.strDatasCalcFacture.lfMontantTTC = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTTC + ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVA, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie) + ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantHT, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                        // HT and VAT totals add the same rounded per-bucket values. For the two
                        // example buckets this gives HT 180 and VAT 21.5, keeping TTC = HT + VAT =
                        // 201.5.
                        strImprFacturesArg.strDatasCalcFacture.lfMontantHT = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantHT + ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantHT, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                        strImprFacturesArg.strDatasCalcFacture.lfMontantTVA = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTVA + ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVA, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                        // The foreign figures repeat the computation on each bucket's foreign HT,
                        // rounded to the currency's own decimal count from
                        // lRenvNbreDecimalesDeviseEtrangere rather than the local one.
                        if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                        {
                            strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVAEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantHTEnDeviseEtrangere * strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfTaux / 100, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                            strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere + ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVAEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)) + ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantHTEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                            strImprFacturesArg.strDatasCalcFacture.lfMontantHTEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantHTEnDeviseEtrangere + ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantHTEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                            strImprFacturesArg.strDatasCalcFacture.lfMontantTVAEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTVAEnDeviseEtrangere + ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVAEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                        }
                        i++;
                        // The loop stops after index lNbreTauxTVA − 1, so lNbreTauxTVA has to
                        // match the number of entries in strCalcTVA. InitCpteursTVALfaImprFact and
                        // RazCpteursTVALfaImprFact keep the two in step.
                        if (i >= strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA)
                        {
                            loopEnd = true;
                        }
                    }
                }
                return true;
            }
            catch (Exception exceptionE)
            {
                // The error goes through the shared dialog and log helper under this method's
                // name. enumEndPrgExceptionArg decides whether the program ends, and the false
                // result makes CalculeMontantTauxTVAFacture return false as well.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "CalcMontantTVATotalTTC", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Adds the current line's HT amount to the last VAT bucket. It is called only when the
        /// line's rate equals that bucket's rate, which the sort on lfaTauxTVA makes happen for
        /// consecutive lines. It indexes lNbreTauxTVA − 1, so at least one bucket must already
        /// exist. Example: a bucket holding 50 plus a line of 30 becomes 80.
        /// </summary>
        private void CumulCpteursTVALfaImprFact(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strDatasCalcFacture.strCalcTVA[strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA - 1].lfMontantHT = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA - 1].lfMontantHT, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie) + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
            if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
            {
                // The foreign HT is added only for a foreign-currency invoice; otherwise the
                // bucket's foreign HT keeps the value it was created with.
                strImprFacturesArg.strDatasCalcFacture.strCalcTVA[strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA - 1].lfMontantHTEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA - 1].lfMontantHTEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)) + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
            }
        }
        /// <summary>
        /// Returns true when the current line's rate, passed through lfNullZero, differs from the
        /// last bucket's rate, which means a new bucket is needed. Because lines arrive sorted by
        /// rate, each distinct rate opens exactly one bucket. The last bucket must exist, since it
        /// is read by index.
        /// </summary>
        private bool bTestAjoutRuptCpteursTVALfaImprFact(ref StruImprFactures strImprFacturesArg)
        {
            bool result;
            if (strImprFacturesArg.strDatasCalcFacture.strCalcTVA[strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA - 1].lfTaux != ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaTauxTVA))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Opens a new VAT bucket for the current line. The count is incremented and a StruCalcTVA
        /// holding the line's rate and rounded HT amount is appended. The count and the list grow
        /// together here and are cleared together in RazCpteursTVALfaImprFact, which keeps them
        /// aligned for the index-based loops in CalcMontantTVATotalTTC and imprimerTotalFactureSql.
        /// </summary>
        private bool InitCpteursTVALfaImprFact(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                // Incrementing goes hand in hand with the Add below, so that lNbreTauxTVA − 1 then
                // points at the new bucket, as CumulCpteursTVALfaImprFact and
                // bTestAjoutRuptCpteursTVALfaImprFact expect.
                strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA = strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA + 1;
                StruCalcTVA strCalcTVA = new StruCalcTVA();
                strCalcTVA.lfTaux = ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaTauxTVA);
                strCalcTVA.lfMontantHT = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                {
                    strCalcTVA.lfMontantHTEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                }
                strImprFacturesArg.strDatasCalcFacture.strCalcTVA.Add(strCalcTVA);
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "InitCpteursTVALfaImprFact", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Clears the bucket list and every amount total, local and foreign, so a new computation
        /// on the same structure starts from zero instead of adding onto the previous result. The
        /// deposit fields are not touched here; RechSumLfcMontantAffecteAndMontantAcompte sets them
        /// afresh.
        /// </summary>
        private void RazCpteursTVALfaImprFact(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strDatasCalcFacture.strCalcTVA.Clear();
            strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantTTC = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantHT = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantTVA = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantDu = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantHTEnDeviseEtrangere = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantTVAEnDeviseEtrangere = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantDuEnDeviseEtrangere = 0;
        }
        /// <summary>
        /// Convenience overload that ends the program on an exception and drops the boolean result.
        /// </summary>
        public void CalculeMontantTauxTVAFacture(ref StruImprFactures strImprFacturesArg)
        {
            CalculeMontantTauxTVAFacture(ref strImprFacturesArg, EnumEndPrgException.Yes);
        }
        /// <summary>
        /// Foreign-currency decimal count, derived from the decimalisation settings and the
        /// currency structure strDmo. It is recomputed on each call rather than cached, so it
        /// follows strDmo as loaded or reset by CalculeMontantTauxTVAFacture.
        /// </summary>
        public int lRenvNbreDecimalesDeviseEtrangere(ref StruImprFactures strImprFacturesArg)
        {
            return Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(strImprFacturesArg.strDecimalisation, strImprFacturesArg.strDmo);
        }
        /// <summary>
        /// Converts an amount into the foreign currency by dividing it by the invoice's conversion
        /// rate and rounding to the currency's decimal count. Example: 120 with a rate of 1.2 gives
        /// 100. When the rate passed through lfNullZero is zero, the result is null and no division
        /// happens; the amount itself goes through lfNullZero before dividing.
        /// </summary>
        public double? vlfConvMontantFactureEnDeviseEtrangere(ref StruImprFactures strImprFacturesArg, double? montant)
        {
            double? vlfResultat;
            if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacTauxConversionDeviseEtrangere) != 0)
            {
                vlfResultat = ClassesDAO.CopyLibrary.lfNullZero(montant) / ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacTauxConversionDeviseEtrangere);
                vlfResultat = (double?)ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(vlfResultat), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
            }
            else
            {
                vlfResultat = null;
            }
            return vlfResultat;
        }
        /// <summary>
        /// Fills the currency name, code, abbreviation and sub-unit used by the totals section and
        /// the amounts-in-words calls. It must run after bDeviseEtrangere and strDmo are set, which
        /// CalculeMontantTauxTVAFacture does just before calling it.
        /// </summary>
        private void RensDatasDeviseEtrangere(ref StruImprFactures strImprFacturesArg)
        {
            if(strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
            {
                // With no currency record loaded, the invoice's own currency label serves as both
                // name and code. The abbreviation is a space followed by the label's first
                // character in capitals, and the sub-unit is fixed text.
                if(ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strDmo.vlDmoNoEnreg)== 0)
                {
                    strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace = Strings.Space(1) + Strings.UCase(Strings.Mid(strImprFacturesArg.strFac.vszFacLibelleDeviseEtrangere, 1, 1));
                    strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangere = strImprFacturesArg.strFac.vszFacLibelleDeviseEtrangere;
                    strImprFacturesArg.strDatasCalcFacture.szCodeDeviseEtrangere = strImprFacturesArg.strFac.vszFacLibelleDeviseEtrangere;
                    strImprFacturesArg.strDatasCalcFacture.szSousUniteDeviseEtrangere = "centime(s)";
                }
                else
                {
                    // With a currency record, the abbreviation is a space plus the first character
                    // of the record's ISO code, and name, code and sub-unit are taken from the
                    // record.
                    strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace = Strings.Space(1) + Strings.Mid(strImprFacturesArg.strDmo.vszDmoCodeDeviseISO, 1, 1);
                    strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangere = strImprFacturesArg.strDmo.vszDmoLibelleDevise;
                    strImprFacturesArg.strDatasCalcFacture.szCodeDeviseEtrangere = strImprFacturesArg.strDmo.vszDmoCodeDeviseISO;
                    strImprFacturesArg.strDatasCalcFacture.szSousUniteDeviseEtrangere = strImprFacturesArg.strDmo.vszDmoNomSousUniteMonetaire;
                    // The fixed sub-unit text is used only when the record gives none and the
                    // currency has decimals; a currency with zero decimals keeps an empty
                    // sub-unit.
                    if (String.IsNullOrWhiteSpace(strImprFacturesArg.strDatasCalcFacture.szSousUniteDeviseEtrangere)
                        && lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg) > 0)
                    {
                        strImprFacturesArg.strDatasCalcFacture.szSousUniteDeviseEtrangere = "centime(s)";
                    }
                }
            }
            else
            {
                // Local invoices get empty strings, so no currency text is built from a previous
                // foreign invoice's values.
                strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangereAbregeeAvecEspace = "";
                strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangere = "";
                strImprFacturesArg.strDatasCalcFacture.szCodeDeviseEtrangere = "";
                strImprFacturesArg.strDatasCalcFacture.szSousUniteDeviseEtrangere = "";
            }
        }
        /// <summary>
        /// Computes the deposit figures for the invoice. The HT deposit starts from the invoice's
        /// own deposit amount, then every allocation recorded against this invoice adds its
        /// allocated amount, with VAT taken from the rate of the allocated line. TTC is the rounded
        /// VAT plus the rounded HT. Example: no own deposit and allocations 100 at 20 % and 50 at
        /// 5.5 % give VAT 20 + 2.75 = 22.75, HT 150 and TTC 172.75.
        /// </summary>
        public void RechSumLfcMontantAffecteAndMontantAcompte(ref StruImprFactures strImprFacturesArg)
        {
            /*Si il exite au moins une pièce de règlement sur la facture avec des affectations sur cette facture, il convient d'imprimer 
            la ligne "Acompte titre 1". Le montant de l'acompte versé sur cette facture est valorisé dans le champ suivant : 
            "ImprimFactureReglements01.imprt01.vlfImprt01SommesAffectationsFactureHT".
            
            Il convient maintenant de calculer les montants à imprimer sur la ligne "Acompte titre 2" :
               Les montants de TVA se valorise ainsi :
               ImprimFacture.dtbImprFact.vlfImprFactMontantTVAAcompte, c'est la somme pour chaque pièce de règlement de 
               ((ImprimFactureReglements01.imprt01.vlfImprt01SommesAffectationsFactureHT * LigFactAcompte01.lfaTauxTVA)/100)
               Les montants TTC se valorisent ainsi :
               ImprimFacture.dtbImprFact.vlfImprFactMontantTTCAcompte, c'est la somme pour chaque pièce de règlement de 
               (ImprimFactureReglements01.imprt01.vlfImprt01SommesAffectationsFactureHT + ((ImprimFactureReglements01.imprt01.vlfImprt01SommesAffectationsFactureHT * LigFactAcompte01.lfaTauxTVA)/100)).*/
            ADODB.Recordset rcdLfcAffecteADO = new ADODB.Recordset();
            string szSelectSql;
            bool loopEnd;
            TableLigFactAcompte strLfcAffecte = new TableLigFactAcompte();
            TableLignesFactures strLfaAffecte = new TableLignesFactures();

            // The HT deposit is seeded rather than zeroed, so an amount stored on the invoice and
            // the allocations found below are summed. VAT starts at zero because no rate is known
            // for the seeded amount.
            strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte = ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacMontantAcompte);
            strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompteEnDeviseEtrangere = ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacMontantAcompteEnDeviseEtrangere);
            strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte = 0;
            strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompteEnDeviseEtrangere = 0;

            // The join to LignesFactures gives each allocation the rate of the line it was
            // allocated from. The invoice key is written into the SQL as an integer literal by
            // szRenvNbreSQLInteger.
            szSelectSql = "Select * From LigFactAcompte As Lfc01";
            szSelectSql = szSelectSql + " Inner Join LignesFactures As Lfa01 On (Lfa01.lfaNoEnreg = Lfc01.lfcNoEnregLfa)";
            szSelectSql = szSelectSql + " Where Lfc01.lfcNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);

            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdLfcAffecteADO, szSelectSql, strImprFacturesArg.strArg);

            // With no rows the loop is skipped and the seeded HT and zero VAT stand.
            if(rcdLfcAffecteADO.RecordCount > 0)
            {
                rcdLfcAffecteADO.MoveFirst();
                loopEnd = false;
                while(!loopEnd)
                {
                    if(!rcdLfcAffecteADO.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableLigFactAcompte(rcdLfcAffecteADO, strLfcAffecte);
                        ClassesDAO.RensStructTables.RensStruTableLignesFactures(rcdLfcAffecteADO, strLfaAffecte);
                        // Each allocation's VAT is rounded before being added, so the deposit VAT
                        // is a sum of rounded parts. For example, 50 at 5.5 % contributes 2.75 at
                        // two decimals.
                        strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte = strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfMoneyRounded(strLfcAffecte.vlfLfcMontantAffecte * strLfaAffecte.vlfLfaTauxTVA / 100, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie));
                        strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompteEnDeviseEtrangere = strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompteEnDeviseEtrangere + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfMoneyRounded(strLfcAffecte.vlfLfcMontantAffecteEnDeviseEtrangere * strLfaAffecte.vlfLfaTauxTVA / 100, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)));
                        strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte = strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfMoneyRounded(strLfcAffecte.vlfLfcMontantAffecte, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie));
                        strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompteEnDeviseEtrangere = strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompteEnDeviseEtrangere + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfMoneyRounded(strLfcAffecte.vlfLfcMontantAffecteEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg)));
                        rcdLfcAffecteADO.MoveNext();
                    }
                    else
                    {
                        loopEnd = true;
                    }
                }
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdLfcAffecteADO);
            /*Calcul du montant TTC Acompte*/
            strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompte = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompte, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie)) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie));
            // The foreign deposit TTC mirrors the local one: rounded foreign VAT plus rounded
            // foreign HT.
            strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompteEnDeviseEtrangere = ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTVAAcompteEnDeviseEtrangere, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie)) + ClassesDAO.CopyLibrary.lfNullZero(ClassesDAO.Library.vlfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompteEnDeviseEtrangere, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie));
            // The label depends only on the invoice's own deposit amount. A non-zero amount uses
            // the invoice's deposit label, or 'Acompte versé' when that label is empty. Otherwise,
            // including when only allocations exist, 'Acompte déduit' is used.
            if(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacMontantAcompte) != 0)
            {
                if(Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacLibelleAcompte)) != 0)
                {
                    strImprFacturesArg.strDatasCalcFacture.szLibelleAcompte = strImprFacturesArg.strFac.vszFacLibelleAcompte;
                }
                else
                {
                    strImprFacturesArg.strDatasCalcFacture.szLibelleAcompte = "Acompte versé";
                }
            }
            else
            {
                strImprFacturesArg.strDatasCalcFacture.szLibelleAcompte = "Acompte déduit";
            }
        }
        /// <summary>
        /// Builds all computed invoice figures in strDatasCalcFacture in a fixed order: reset,
        /// currency detection, deposits, currency labels, VAT buckets from the invoice lines, then
        /// amount due and status flags. Each step reads what earlier ones set.
        /// RensDatasDeviseEtrangere needs strDmo and bDeviseEtrangere, the amount due needs both
        /// TTC and the deposit TTC, and the credit-note test reads the computed data. Returns false
        /// after an error has been reported.
        /// </summary>
        public bool CalculeMontantTauxTVAFacture(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                RazCpteursTVALfaImprFact(ref strImprFacturesArg);//Raz De tous les compteurs

                // A non-zero conversion rate on the invoice is what marks it as foreign-currency.
                // The currency record is then loaded into strDmo by the key stored on the invoice.
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacTauxConversionDeviseEtrangere) != 0)
                {
                    strImprFacturesArg.strDmo.vlDmoNoEnreg = strImprFacturesArg.strFac.vlFacNoEnregDmo;
                    ClassesDAO.RechEnregTables.bRechEnregTableDeviseMonnaieWithNoEnreg(strImprFacturesArg.strArg, strImprFacturesArg.strDmo);
                    strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere = true;
                    // Displaying amounts in foreign figures also needs the global parameter. With
                    // it off, the invoice is still computed in both currencies but lines and
                    // totals are printed in local figures.
                    if (ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureAfficherMontantsChiffreDeviseEtrangere, EnumCloseDatabase.Yes))
                    {
                        strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere = strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere;
                    }
                    else
                    {
                        strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere = false;
                    }
                }
                else
                {
                    strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere = false;
                    strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere = false;
                    // Clearing strDmo means lRenvNbreDecimalesDeviseEtrangere later works from a
                    // reset currency structure for local invoices.
                    RazStructTables.RazStruTableDeviseMonnaie(strImprFacturesArg.strDmo);
                }
                // Deposits are computed before bAcompte is set because bAcompte depends only on
                // the resulting HT deposit. Allocations whose amounts sum to zero leave it false.
                RechSumLfcMontantAffecteAndMontantAcompte(ref strImprFacturesArg);
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte) != 0)
                {
                    strImprFacturesArg.strDatasCalcFacture.bAcompte = true;
                }
                else
                {
                    strImprFacturesArg.strDatasCalcFacture.bAcompte = false;
                }
                // Local invoices carry zero foreign deposit HT and TTC into the later steps,
                // whatever the allocation rows held in foreign amounts.
                if (!strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                {
                    strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompteEnDeviseEtrangere = 0;
                    strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompteEnDeviseEtrangere = 0;
                }

                /*Prise en compte de l'imputation traité sur le prélèvement hors facture*/
                strImprFacturesArg.strDatasCalcFacture.lfImputationAvoirPrlvt = ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFac.vlfFacImputationAvoirPrlvt);

                RensDatasDeviseEtrangere(ref strImprFacturesArg);
                // Sorting by rate puts equal rates next to each other, which the bucket logic
                // below relies on. Each line is compared only with the last bucket, so without the
                // sort a rate that reappears after another one would open a second bucket.
                strImprFacturesArg.rcdLfaADO.Sort = "lfaTauxTVA";
                if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)//Recherche des lignes facture
                {
                    strImprFacturesArg.rcdLfaADO.MoveFirst();
                    // Each pass reads the current record; the first pass opens the first bucket.
                    // Every pass then advances and processes the next record against the last
                    // bucket. The record processed at the end of a pass is read again at the top
                    // of the next one but not counted twice, because bInit is already false. Trace
                    // for rates 5.5, 20, 20: bucket 5.5 is opened, the first 20 opens a second
                    // bucket, the next 20 is added to it, then EOF ends the loop.
                    bool loopEnd = false;
                    bool bInit = true;
                    strImprFacturesArg.strDatasCalcFacture.strCalcTVA.Clear();
                    while (!loopEnd)
                    {
                        if (!strImprFacturesArg.rcdLfaADO.EOF)
                        {
                            ClassesDAO.RensStructTables.RensStruTableLignesFactures(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strLfa);
                            ClassesDAO.RensStructTables.RensStruTableCategorieFamille(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCaf);//Rens tables pour test
                            if (bInit)
                            {
                                bInit = false;
                                if (!InitCpteursTVALfaImprFact(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                            }
                            strImprFacturesArg.rcdLfaADO.MoveNext();
                            if (!strImprFacturesArg.rcdLfaADO.EOF)
                            {
                                ClassesDAO.RensStructTables.RensStruTableLignesFactures(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strLfa);
                                ClassesDAO.RensStructTables.RensStruTableCategorieFamille(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCaf);//Rens tables pour test
                                if (bTestAjoutRuptCpteursTVALfaImprFact(ref strImprFacturesArg))
                                {
                                    if (!InitCpteursTVALfaImprFact(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                    {
                                        return false;
                                    }
                                }
                                else
                                {
                                    CumulCpteursTVALfaImprFact(ref strImprFacturesArg);
                                }
                            }
                        }
                        else
                        {
                            loopEnd = true;
                        }
                    }
                    /*Si des lignes de denrées sont trouvées on calcule les différents champs de la table Facture*/
                    if (!CalcMontantTVATotalTTC(ref strImprFacturesArg, enumEndPrgExceptionArg))
                    {
                        return false;/*Calcul du montant de la TVA pour chaque taux*/
                    }
                }
                /*Test si on est en facture de prélèvement hors facture alors on va mettre le montant hors taxe a la place des 
                montants toutes taxes, le montant TVA est égal à 0 et le montant est nul*/
                if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "H")
                {
                    // For state 'H' the buckets are dropped and TTC is forced to the HT total, so
                    // the VAT computed above is discarded and nothing is due.
                    // bPrelevementHorsFacture records this for imprimerTotalFactureSql, which uses
                    // it to print bank details when no schedule is printed.
                    strImprFacturesArg.strDatasCalcFacture.strCalcTVA.Clear();//RazTableau
                    strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA = 0;
                    strImprFacturesArg.strDatasCalcFacture.lfMontantTVA = 0;
                    strImprFacturesArg.strDatasCalcFacture.lfMontantDu = 0;
                    /*Montant TVA à 0*/
                    /*Montant total du est à zéro*/
                    /*Montant TTC egal HT*/
                    strImprFacturesArg.strDatasCalcFacture.lfMontantTTC = strImprFacturesArg.strDatasCalcFacture.lfMontantHT;
                    if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                    {
                        strImprFacturesArg.strDatasCalcFacture.lfMontantTVAEnDeviseEtrangere = 0;
                        strImprFacturesArg.strDatasCalcFacture.lfMontantDuEnDeviseEtrangere = 0;
                        strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere = strImprFacturesArg.strDatasCalcFacture.lfMontantHTEnDeviseEtrangere;
                    }
                    strImprFacturesArg.strDatasCalcFacture.bPrelevementHorsFacture = true;
                }
                else
                {
                    /* Reste a payer*/
                    strImprFacturesArg.strDatasCalcFacture.bPrelevementHorsFacture = false;
                    // The amount due is TTC minus the deposit TTC, rounded. Example: TTC 201.5
                    // with a deposit TTC of 172.75 leaves 28.75. A deposit larger than TTC gives a
                    // negative amount, which sets bMontantEstDuParCabinet below.
                    strImprFacturesArg.strDatasCalcFacture.lfMontantDu = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTTC - ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompte), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                    if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                    {
                        strImprFacturesArg.strDatasCalcFacture.lfMontantDuEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere - ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompteEnDeviseEtrangere), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                    }
                }

                // Credit-note detection is delegated to ImprFact01 using the computed data, so it
                // comes after the totals. Credit notes get the payment-request wording suppressed
                // unconditionally; other invoices follow the print parameter.
                if (ClassesDAO.ImprFact01.bFactureEstUnAvoir(ref strImprFacturesArg, EnumFactureEstUnAvoir.FromStruDatasCalc))
                {
                    strImprFacturesArg.strDatasCalcFacture.bAvoir = true;
                    strImprFacturesArg.strDatasCalcFacture.bSupprEnVotreAimableReglt = true;
                }
                else
                {
                    strImprFacturesArg.strDatasCalcFacture.bAvoir = false;
                    strImprFacturesArg.strDatasCalcFacture.bSupprEnVotreAimableReglt = ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSupprEnVotreAimable);
                }
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantDu) < 0)
                {
                    strImprFacturesArg.strDatasCalcFacture.bMontantEstDuParCabinet = true;
                }
                else
                {
                    strImprFacturesArg.strDatasCalcFacture.bMontantEstDuParCabinet = false;
                }
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "CalculeMontantTauxTVAFacture", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Chooses the printed label of the current line from its category code. For CO, RC and RF,
        /// the matching print parameter selects: 'SANS' gives no label, 'LIB_LFA' the line's own
        /// label, 'LIBRE' the configured free text, and any other value falls back to the line's
        /// label. Other categories use the line's label. The guarded cases are tried top to bottom,
        /// and the first whose 'when' holds wins.
        /// </summary>
        private string szRenvLibelleLigneFacture(ref StruImprFactures strImprFacturesArg)
        {
            string szResultat = "";
            switch (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie))
            {
                case "CO" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesCO) == "SANS"):
                    {
                        szResultat = "";
                        break;
                    }
                case "CO" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesCO) == "LIB_LFA"):
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                        break;
                    }
                case "CO" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesCO) == "LIBRE"):
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLibreForLignesFacturesCO);
                        break;
                    }
                case "CO":
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                        break;
                    }
                case "RC" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesRC) == "SANS"):
                    {
                        szResultat = "";
                        break;
                    }
                case "RC" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesRC) == "LIB_LFA"):
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                        break;
                    }
                case "RC" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesRC) == "LIBRE"):
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLibreForLignesFacturesRC);
                        break;
                    }
                case "RC":
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                        break;
                    }
                case "RF" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesRF) == "SANS"):
                    {
                        szResultat = "";
                        break;
                    }
                case "RF" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesRF) == "LIB_LFA"):
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                        break;
                    }
                case "RF" when (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLignesFacturesRF) == "LIBRE"):
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGraFac.vszGraImprFactureLibelleLibreForLignesFacturesRF);
                        break;
                    }
                case "RF":
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                        break;
                    }
                default:
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle);
                        break;
                    }
            }
            // Applied after the switch, so it overrides whatever label was chosen above. With the
            // invoice flag set, TP and FM lines get fixed generic wording.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacLigneFactureTPSansNomCollabo))
            {
                if(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "TP")
                {
                    szResultat = "Temps passé";
                }
                if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "FM")
                {
                    szResultat = "Frais de mission";
                }
            }
            return szResultat;
        }
        /// <summary>
        /// Emits one line per deposit allocation recorded against this invoice. Each line is
        /// labelled with the number and date of the invoice that owns the allocated line and
        /// carries the allocated amount. Output goes to the PostScript template and the JSON
        /// modelisation list when enabled; this method adds nothing to rcdLfiADO. Returns false
        /// when adding a JSON line fails or an exception is reported.
        /// </summary>
        public bool ImprimerAcomptesDeduitsSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                ADODB.Recordset rcdAcompteDeduitADO = new ADODB.Recordset();
                // The comment and deposit flag are cleared before the pass; the loop then sets the
                // deposit flag for each line added to the JSON list.
                ReinitCommentLigneFactureEstAcompteDeduit(ref strImprFacturesArg);
                RazStructTables.RazStruTableLigneFactureImpr(strImprFacturesArg.strLfi);
                RazStructTables.RazStruTableLigneFactureImpr(strImprFacturesArg.strLfiForMod);
                /*Select: sélection des lignes de facture affectées  par l'acompte correspondant à  la  facture*/
                string szSelectSql = "Select Lfa01.*, Fac01.*, Lfc01.* From LigFactAcompte As Lfc01";
                // The second join reaches the invoice that owns each allocated line, and that row
                // fills strFacAcompte for the label. The WHERE filter is on the invoice being
                // printed.
                szSelectSql = szSelectSql + " Inner Join LignesFactures As Lfa01 On (Lfa01.lfaNoEnreg = Lfc01.lfcNoEnregLfa)";
                szSelectSql = szSelectSql + " Inner Join Factures As Fac01 On (Fac01.facNoEnreg = Lfa01.lfaNoEnregFac)";
                szSelectSql = szSelectSql + " Where Lfc01.lfcNoEnregFac = " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdAcompteDeduitADO, szSelectSql, strImprFacturesArg.strArg);
                if (rcdAcompteDeduitADO.RecordCount > 0)//Recherche des lignes facture
                {
                    rcdAcompteDeduitADO.MoveFirst();
                    bool loopEnd = false;
                    while (!loopEnd)
                    {
                        if (!rcdAcompteDeduitADO.EOF)
                        {
                            ClassesDAO.RensStructTables.RensStruTableLignesFactures(rcdAcompteDeduitADO, strImprFacturesArg.strLfa);
                            ClassesDAO.RensStructTables.RensStruTableFactures(rcdAcompteDeduitADO, strImprFacturesArg.strFacAcompte);
                            ClassesDAO.RensStructTables.RensStruTableLigFactAcompte(rcdAcompteDeduitADO, strImprFacturesArg.strLfc);
                            // Label example: a piece number F123 gives 'Acompte : F123 - '
                            // followed by that invoice's date as formatted by the library's date
                            // helper.
                            string szLibelleLigneFacture = "Acompte : " + strImprFacturesArg.strFacAcompte.vszFacNumeroPiece + " - " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFacAcompte.vFacDate);

                            /*Impression sur fichier PS  Rubrique : LIGNE FACTURE*/
                            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                            {
                                // Only column 1 (label) and column 4 (amount) are filled; the
                                // quantity and unit-price columns stay empty. The amount follows
                                // the display currency chosen in CalculeMontantTauxTVAFacture,
                                // each with its own decimal count.
                                strImprFacturesArg.strImprPS.RazTableauxImprPS();
                                strImprFacturesArg.strImprPS.szTabArg[1] = szLibelleLigneFacture;
                                strImprFacturesArg.strImprPS.szTabArg[2] = "";
                                strImprFacturesArg.strImprPS.szTabArg[3] = "";
                                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                                {
                                    strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfc.vlfLfcMontantAffecteEnDeviseEtrangere), true, true, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                                }
                                else
                                {
                                    strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfc.vlfLfcMontantAffecte), true, true, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                                }
                                strImprFacturesArg.strImprPS.szTabArg[5] = "";
                                strImprFacturesArg.strImprPS.szTabArg[6] = "";

                                // The template 'factureAcompte.lig' in the gestion2 print folder
                                // is handed the filled columns by EcrireFichierPSTransforme,
                                // distinguishing deposit rows from the 'facture.lig' rows used for
                                // ordinary lines.
                                strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                                strImprFacturesArg.strImprPS.szFileNamePSOrigine = "factureAcompte.lig";
                                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                            }
                            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                            {
                                // Each deposit line takes the rank after the one left in strLfi,
                                // so ranks increase by one per deposit line within this pass.
                                strImprFacturesArg.strLfi.vlLfiRang = ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strLfi.vlLfiRang) + 1;
                                strImprFacturesArg.strLfi.vlLfiNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                                strImprFacturesArg.strLfi.vszLfiRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                                strImprFacturesArg.strLfi.viLfiAnnexe = ClassesDAO.Library.iRenvIntegerWithBoolean(false);// pas d'annexe
                                strImprFacturesArg.strLfi.viLfiSousTotal = ClassesDAO.Library.iRenvIntegerWithBoolean(false);// pas de sous-total par typo
                                strImprFacturesArg.strLfi.viLfiSousTotalRegrptFOAC = ClassesDAO.Library.iRenvIntegerWithBoolean(false);// pas de sous-total par typo
                                strImprFacturesArg.strLfi.vlfLfiNombre = null;// nbre 
                                strImprFacturesArg.strLfi.vlfLfiMontantTotal = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfc.vlfLfcMontantAffecte), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);// montant TTC
                                strImprFacturesArg.strLfi.vlfLfiMontantTotalEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfc.vlfLfcMontantAffecteEnDeviseEtrangere), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));// montant TTC en devise étrangère
                                strImprFacturesArg.strLfi.vlfLfiPrixUnitaire = null;// montant HT
                                // The rate of the allocated line is copied, so the modelised
                                // deposit line carries that line's VAT rate while quantity and
                                // unit price stay null.
                                strImprFacturesArg.strLfi.vlfLfiTauxTVA = strImprFacturesArg.strLfa.vlfLfaTauxTVA;// taux TVA
                                strImprFacturesArg.strLfi.vszLfiLibelleLigne = szLibelleLigneFacture;
                                strImprFacturesArg.strLfi.vlLfiNoEnregCof = null;
                                strImprFacturesArg.strLfi.vszLfiRefGuidCof = null;
                            }
                            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                            {
                                /*Pas necessaire de Valoriser strLfi car n'est pas inséré dans la base et est valorisé avant*/
                                strImprFacturesArg.strLfiForMod = strImprFacturesArg.strLfi.Clone();
                                // The flag marks the JSON line as a deducted deposit for
                                // AddLineInListeLigneFactureJsonForModelisation.
                                // ReinitCommentLigneFactureEstAcompteDeduit sets it back to false
                                // at the start of the other printing passes.
                                strImprFacturesArg.strDatasCalcFacture.bLfiEstAcompteDeduitXml = true;
                                if (!ClassesDAO.ImprFact06.AddLineInListeLigneFactureJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                            }

                            rcdAcompteDeduitADO.MoveNext();
                        }
                        else
                        {
                            loopEnd = true;
                        }
                    }
                }

                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdAcompteDeduitADO);
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "ImprimerAcomptesDeduitsSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Prints the current invoice line, already loaded into strLfa, strCaf, strCof and strMia,
        /// to each active output: PostScript row, LigneFactureImpr record and JSON list. Everything
        /// sits inside the detail-print check, so with detail printing off it returns true with no
        /// output. Quantity and unit price are adjusted on strLfa itself, so readers of strLfa
        /// later in the same pass, such as AddCompteursImprimerParRuptureSql in the mission/vintage
        /// loop, see the adjusted quantity.
        /// </summary>
        private bool imprimerUneLigneFactureSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                string szLibelleLigneFacture;
                double? vlfPrixUnitaire = null;
                double? vlfNombre = null;
                bool bNbreEtPuLigneFactureSerontToujoursAuforfait = false;
                /*Préparation des champs pour l'impression ds la facture*/
                szLibelleLigneFacture = szRenvLibelleLigneFacture(ref strImprFacturesArg);
                /*CO		SANS		=sans libellé
		            LIB_LFA		=le libellé de la ligne de facturation sert d'éléments libellé
		            LIBRE		=Utilisation d'un texte libre déjà choisi*/
                /*RC		SANS		=sans libellé
		            LIB_LFA		=le libellé de la ligne de facturation sert d'éléments libellé
		            LIBRE		=Utilisation d'un texte libre déjà choisi	*/
                /*Tous les autres codes*/
                if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureEnDetail))
                {
                    string szNombreDeuxDecimales;
                    // A zero quantity becomes null, so the row shows an empty quantity cell
                    // instead of 0, and the formatting below treats it as absent.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaNombre) == 0)
                    {
                        /*Si le nombre de la ligne de facture = 0 alors on le met à null pour éviter les 0 sur la ligne de facture*/
                        strImprFacturesArg.strLfa.vlfLfaNombre = null;
                    }
                    // For the listed category codes, the 'quantity equals 1' parameter prints a
                    // quantity of 1 with no unit price, leaving the line amount unchanged.
                    if ((ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "FO")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "AC")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "CO")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RC")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RF")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "PR")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RA")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "ACFO")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "ACBU")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "ACLI")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RABU")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RALI")
                        || (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RAFO"))
                    {
                        if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAvecQuantiteEgale1))
                        {
                            strImprFacturesArg.strLfa.vlfLfaNombre = (double?)1;
                            strImprFacturesArg.strLfa.vlfLfaPrixUnitaire = null;
                        }
                    }
                    /*Test de suppression DES TAUX DES LIGNES DE FACTURES SPOUR LA FACTURE DU COMITE*/
                    if ((ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "CO") && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSansTauxLignesFacturesCO))
                    {
                        // CO, RC and RF each have their own parameter that removes quantity and
                        // unit price from their lines. These checks come after the quantity-1
                        // rule, so they override it for those categories.
                        strImprFacturesArg.strLfa.vlfLfaNombre = null;
                        strImprFacturesArg.strLfa.vlfLfaPrixUnitaire = null;
                    }
                    /*Test de suppression DES TAUX DES LIGNES DE FACTURES SPOUR LA FACTURE DE RépartitionCommune*/
                    if ((ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RC") && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSansTauxLignesFacturesRC))
                    {
                        strImprFacturesArg.strLfa.vlfLfaNombre = null;
                        strImprFacturesArg.strLfa.vlfLfaPrixUnitaire = null;
                    }
                    /*Test de suppression DES TAUX DES LIGGNES DE FACTURES SPOUR LA FACTURE DE RépartitionFinanciere*/
                    if ((ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "RF") && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSansTauxLignesFacturesRF))
                    {
                        strImprFacturesArg.strLfa.vlfLfaNombre = null;
                        strImprFacturesArg.strLfa.vlfLfaPrixUnitaire = null;
                    }
                    /*Suite du traitement*/
                    if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaNombre) != 0)
                    {
                        // The quantity is passed through lfInverserMontantsFactureAvoir and
                        // formatted with 2 decimals for the PS row. vlfNombre keeps the value from
                        // strLfa for the stored and JSON line.
                        szNombreDeuxDecimales = ClassesDAO.Library.szFixWithDouble(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaNombre)), 2, "", true);
                        vlfNombre = strImprFacturesArg.strLfa.vlfLfaNombre;
                    }
                    else
                    {
                        szNombreDeuxDecimales = "";
                        vlfNombre = null;
                    }
                    int lNbreDecimalesPrixUnitaire;
                    /*calcul de nbre de decimales Prix unitaire*/
                    lNbreDecimalesPrixUnitaire = 2;
                    // The unit price shows at least 2 decimals and more only when the currency
                    // uses more. A currency with 0 or 2 decimals gives 2, and one with 3 decimals
                    // gives 3.
                    if (strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie > 2)
                    {
                        lNbreDecimalesPrixUnitaire = strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie;
                    }
                    string szPrixUnitaire;
                    // A null or zero unit price prints as an empty cell and is stored as null.
                    // Unlike the quantity and amount, the unit price is formatted without passing
                    // through lfInverserMontantsFactureAvoir.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaPrixUnitaire) != 0)
                    {
                        szPrixUnitaire = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaPrixUnitaire), true, true, lNbreDecimalesPrixUnitaire, strImprFacturesArg.szDecimalSeparatorForFact);
                        vlfPrixUnitaire = strImprFacturesArg.strLfa.vlfLfaPrixUnitaire;
                    }
                    else
                    {
                        szPrixUnitaire = "";
                        vlfPrixUnitaire = null;
                    }
                    /*Gestion du parametre SansNbreEtTauxLigneFactureTP*/
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprSansNbreEtTauxLigneFactureTP) && (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "TP"))
                    {
                        /*si le parametre est = 1 et le code est TP on met à null les champs numériques*/
                        /*Valeur chaine principales*/
                        szNombreDeuxDecimales = "";
                        szPrixUnitaire = "";
                        /*Valeurs numériques*/
                        vlfNombre = null;
                        vlfPrixUnitaire = null;
                        // bNbreEtPuLigneFactureSerontToujoursAuforfait remembers that quantity and
                        // price were suppressed, so the JSON copy built further down drops them
                        // too.
                        bNbreEtPuLigneFactureSerontToujoursAuforfait = true;
                    }
                    /*Gestion du paramètre SansNbreEtTauxLigneFactureTPdans le module mission  */
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strMia.viMiaImprSansNbreEtTauxLigneFactureTP) && (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "TP"))
                    {
                        /*si le parametre est = 1 et le code est TP on met à null les champs numériques*/
                        /*Valeur chaine principales*/
                        szNombreDeuxDecimales = "";
                        szPrixUnitaire = "";
                        /*Valeurs numériques*/
                        vlfNombre = null;
                        vlfPrixUnitaire = null;
                        // The mission-level parameter in strMia has the same effect as the global
                        // one for TP lines; either one is enough to suppress quantity and unit
                        // price.
                        bNbreEtPuLigneFactureSerontToujoursAuforfait = true;
                    }
                    // The line comment comes from the comment structure loaded with the line, with
                    // trailing tabs removed. It is kept in strDatasCalcFacture and placed in
                    // column 6 of the PS row.
                    strImprFacturesArg.strDatasCalcFacture.szCommentLigneFacture = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCof.vszCofLibelleCommentaire));
                    /*Impression champs LigneFacture.dotPar */
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                    {
                        /*Initialisation des tableaux*/
                        strImprFacturesArg.strImprPS.RazTableauxImprPS();
                        /*Valorisation des tableaux*/
                        strImprFacturesArg.strImprPS.szTabArg[1] = Strings.Left(szLibelleLigneFacture, ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.vlLenghtMaxCharLibelleLfa));
                        // Column 1 is cut to the configured maximum label length for the template,
                        // while the stored line keeps up to 200 characters.
                        strImprFacturesArg.strImprPS.szTabArg[2] = szNombreDeuxDecimales;
                        strImprFacturesArg.strImprPS.szTabArg[3] = szPrixUnitaire;
                        // Column 4 holds the line amount in foreign or local figures, depending on
                        // bAfficherMontantsChiffreDeviseEtrangere. It passes through
                        // lfInverserMontantsFactureAvoir and is rounded to that currency's decimal
                        // count.
                        if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                        {
                            strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere)),
                                true, true, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                        }
                        else
                        {
                            strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant)),
                                true, true, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                        }
                        strImprFacturesArg.strImprPS.szTabArg[5] = "";
                        strImprFacturesArg.strImprPS.szTabArg[6] = strImprFacturesArg.strDatasCalcFacture.szCommentLigneFacture;

                        strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                        strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture.lig";
                        ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                    }
                    // strLfi is filled when it will be stored or modelised. Storing and modelising
                    // are then checked separately below, so either can happen without the other.
                    if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) || ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                    {
                        strImprFacturesArg.strLfi.vlLfiRang = ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strLfi.vlLfiRang) + 1;
                        strImprFacturesArg.strLfi.vlLfiNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                        strImprFacturesArg.strLfi.vszLfiRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                        strImprFacturesArg.strLfi.viLfiAnnexe = ClassesDAO.Library.iRenvIntegerWithBoolean(false);// pas d'annexe
                        strImprFacturesArg.strLfi.viLfiSousTotal = ClassesDAO.Library.iRenvIntegerWithBoolean(false);// pas de sous-total par typo
                        strImprFacturesArg.strLfi.viLfiSousTotalRegrptFOAC = ClassesDAO.Library.iRenvIntegerWithBoolean(false);// pas de sous-total par typo
                        strImprFacturesArg.strLfi.vlfLfiNombre = vlfNombre;// nbre 
                        // Both the local and the foreign amount are stored, whatever the display
                        // currency.
                        strImprFacturesArg.strLfi.vlfLfiMontantTotal = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);// montant TTC
                        strImprFacturesArg.strLfi.vlfLfiMontantTotalEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));// montant TTC en devise étrangère
                        strImprFacturesArg.strLfi.vlfLfiPrixUnitaire = vlfPrixUnitaire;// prix unitaire
                        strImprFacturesArg.strLfi.vlfLfiTauxTVA = strImprFacturesArg.strLfa.vlfLfaTauxTVA;// taux TVA
                        // Strings.Mid keeps at most the first 200 characters and returns the whole
                        // label when it is shorter.
                        strImprFacturesArg.strLfi.vszLfiLibelleLigne = Strings.Mid(szLibelleLigneFacture, 1, 200);
                        strImprFacturesArg.strLfi.vlLfiNoEnregCof = strImprFacturesArg.strLfa.vlLfaNoEnregCof;
                        strImprFacturesArg.strLfi.vszLfiRefGuidCof = strImprFacturesArg.strLfa.vszLfaRefGuidCof;
                    }
                    if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
                    {
                        // A new row is added to rcdLfiADO, filled from strLfi by
                        // RensEnregTableLigneFactureImpr and written by Update.
                        strImprFacturesArg.rcdLfiADO.AddNew();
                        ClassesDAO.RensEnregTables01.RensEnregTableLigneFactureImpr(ref strImprFacturesArg.rcdLfiADO, ref strImprFacturesArg.strLfi);
                        strImprFacturesArg.rcdLfiADO.Update();
                    }
                    /* Création structure Json fichier final, pour impression sous forme de ligne de facture */
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                    {
                        // strLfiForMod receives the Clone of strLfi; when quantity and price were
                        // suppressed, they are nulled on that copy before it is added to the JSON
                        // list.
                        strImprFacturesArg.strLfiForMod = strImprFacturesArg.strLfi.Clone();
                        if (bNbreEtPuLigneFactureSerontToujoursAuforfait)
                        {
                            strImprFacturesArg.strLfiForMod.vlfLfiNombre = null;
                            strImprFacturesArg.strLfiForMod.vlfLfiPrixUnitaire = null;
                        }
                        if (!ClassesDAO.ImprFact06.AddLineInListeLigneFactureJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "imprimerUneLigneFactureSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Resets the per-line comment and the deducted-deposit marker. Each printing pass calls it
        /// first, so a deposit pass does not leave its flag set for the ordinary lines that follow.
        /// </summary>
        private void ReinitCommentLigneFactureEstAcompteDeduit(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strDatasCalcFacture.szCommentLigneFacture = "";
            strImprFacturesArg.strDatasCalcFacture.bLfiEstAcompteDeduitXml = false;
        }
        /// <summary>
        /// Line-by-line printing mode. Walks all invoice lines in the standard order and prints
        /// each through imprimerUneLigneFactureSql. FOAC lines are skipped when ImprFact01 says
        /// they are printed without detail; they are then printed after the loop as per-rate
        /// subtotals by imprimerParRegrptFOACSql.
        /// </summary>
        public bool imprimerParLigneSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                ReinitCommentLigneFactureEstAcompteDeduit(ref strImprFacturesArg);
                RazStructTables.RazStruTableLigneFactureImpr(strImprFacturesArg.strLfi);
                RazStructTables.RazStruTableLigneFactureImpr(strImprFacturesArg.strLfiForMod);
                // The sort from Factures02 gives this mode the standard line order and replaces
                // the rate sort left on the shared recordset by CalculeMontantTauxTVAFacture.
                strImprFacturesArg.rcdLfaADO.Sort = ClassesDAO.Factures02.szRenvOrderByTableLignesFactures("", "", false);
                if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)//Recherche des lignes facture
                {
                    strImprFacturesArg.rcdLfaADO.MoveFirst();
                    bool loopEnd = false, bTesteFOAC = false;
                    while (!loopEnd)
                    {
                        if (!strImprFacturesArg.rcdLfaADO.EOF)
                        {
                            /**************************Rens tables pour test**************************/
                            ClassesDAO.RensStructTables.RensStruTableMissionCode(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMic);
                            ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMim);
                            ClassesDAO.RensStructTables.RensStruTableMissions(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMis);
                            ClassesDAO.RensStructTables.RensStruTableMissionAutre(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMia);
                            ClassesDAO.RensStructTables.RensStruTableLignesFactures(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strLfa);
                            ClassesDAO.RensStructTables.RensStruTableCategorieFamille(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCaf);
                            ClassesDAO.RensStructTables.RensStruTableCommentaireFacture(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCof);
                            /**************************Rens tables pour test**************************/
                            bool bImprimerLigneFacture = true;
                            // Skipped FOAC lines set bTesteFOAC, which is the only trigger for the
                            // grouped FOAC pass after the loop.
                            if (ClassesDAO.ImprFact01.bFactureImprSansDetailLigneFOAC(ref strImprFacturesArg) && (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie) == "FOAC"))
                            {
                                bImprimerLigneFacture = false;
                                bTesteFOAC = true;
                            }
                            if(bImprimerLigneFacture)
                            {
                                if (!imprimerUneLigneFactureSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                            }
                            strImprFacturesArg.rcdLfaADO.MoveNext();
                        }
                        else
                        {
                            loopEnd = true;
                        }
                    }
                    /*Impression total de rupture si travail par regroupement FOAC*/
                    if(bTesteFOAC && ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureEnDetail))
                    {
                        // The grouped pass also needs detail printing, as
                        // imprimerUneLigneFactureSql does. It re-sorts and filters the shared
                        // recordset, so it runs only after this loop has finished moving through
                        // it.
                        if(!imprimerParRegrptFOACSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "imprimerParLigneSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }

        /// <summary>
        /// Copies a finished group's totals into strLfi. With withCalcPu and a non-zero total
        /// quantity, quantity is that total and unit price is HT ÷ quantity, rounded to the
        /// unit-price decimals. Otherwise both are null. The VAT rate comes from strLfaPcdt, the
        /// group's first line; every grouping mode breaks on rate, so this is the rate of the whole
        /// group.
        /// </summary>
        private void RensLfiMontantsNbrePuTauxTVA(ref StruImprFactures strImprFacturesArg, bool withCalcPu)
        {
            /*Définition mode saisie nombre différent de null ou 0*/
            if (withCalcPu)
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre) != 0)
                {
                    strImprFacturesArg.strLfi.vlfLfiNombre = strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre;
                    // Example: total HT 300 over a total quantity of 4 gives a unit price of 75.
                    // The zero check above keeps the division from running with a zero quantity.
                    strImprFacturesArg.strLfi.vlfLfiPrixUnitaire = (double?)ClassesDAO.Library.lfMoneyRounded((double)(strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT / strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire);
                }
                else
                {
                    strImprFacturesArg.strLfi.vlfLfiNombre = null;
                    strImprFacturesArg.strLfi.vlfLfiPrixUnitaire = null;
                }
            }
            else
            {
                strImprFacturesArg.strLfi.vlfLfiNombre = null;
                strImprFacturesArg.strLfi.vlfLfiPrixUnitaire = null;
            }
            strImprFacturesArg.strLfi.vlfLfiMontantTotal = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
            strImprFacturesArg.strLfi.vlfLfiMontantTotalEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
            strImprFacturesArg.strLfi.vlfLfiTauxTVA = strImprFacturesArg.strImprFactParRuptureSql.strLfaPcdt.vlfLfaTauxTVA;
        }
        /// <summary>
        /// Emits one subtotal line for a group of FOAC lines sharing a VAT rate, labelled with the
        /// FOAC category's label. It reads lfTotMontantHT, lfTotNbre and strLfaPcdt of the finished
        /// group, so the caller invokes it before InitCpteursImprimerParRuptureRegrptFOACSql resets
        /// them. Returns false when the JSON line cannot be added.
        /// </summary>
        private bool ImprimerTotalParRuptureRegrptFOACSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            TableCategorieFamille strCafFOAC = new TableCategorieFamille();
            /*Travail en recherche de la famille de type FOAC avec le code correspondant*/
            strCafFOAC.vszCafCodeCategorie = "FOAC";
            // The category is looked up by its code FOAC to obtain the label printed on the
            // subtotal row.
            ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strImprFacturesArg.strArg, strCafFOAC);
            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
            {
                string szNombreDeuxDecimales;
                string szMontantUnitaire;
                // Quantity and unit price appear in the PS row only when the group has a quantity
                // and the FOAC price parameter is on. The unit price is total HT ÷ total quantity,
                // formatted with the unit-price decimals; for example, 300 and 4 give 75.
                if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre) != 0)
                {
                    if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAffPrixUnitaireSiRegrpLigneFOAC))
                    {
                        szNombreDeuxDecimales = "";
                        szMontantUnitaire = "";
                    }
                    else
                    {
                        szNombreDeuxDecimales = ClassesDAO.Library.szFixWithDouble(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre)), 2, "", true);
                        double lfMontantUnitaire = ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT / strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre);
                        szMontantUnitaire = ClassesDAO.Library.szFixWithDouble(lfMontantUnitaire, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaiePrixUnitaire, "", true);
                    }
                }
                else
                {
                    szNombreDeuxDecimales = "";
                    szMontantUnitaire = "";
                }
                /*Initialisation des tableaux*/
                strImprFacturesArg.strImprPS.RazTableauxImprPS();
                /*Valorisation des tableaux*/
                strImprFacturesArg.strImprPS.szTabArg[1] = strCafFOAC.vszCafLibelleCategorie;
                strImprFacturesArg.strImprPS.szTabArg[2] = szNombreDeuxDecimales;
                strImprFacturesArg.strImprPS.szTabArg[3] = szMontantUnitaire;
                if(strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                {
                    strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere),
                    true, true, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                }
                else
                {
                    strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT),
                    true, true, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                }
                strImprFacturesArg.strImprPS.szTabArg[5] = "";
                strImprFacturesArg.strImprPS.szTabArg[6] = "";

                strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture.lig";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
            }
            // strLfi is rebuilt with withCalcPu true, so stored rows carry quantity and unit
            // price. The JSON copy drops them again below when the FOAC price parameter is off.
            if(ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) || ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
            {
                /*Valorisation du tableau surtout pour les taux TVA et le calcul de PU*/
                RensLfiMontantsNbrePuTauxTVA(ref strImprFacturesArg, true);
                strImprFacturesArg.strLfi.vlLfiRang = ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strLfi.vlLfiRang) + 1;
                strImprFacturesArg.strLfi.vlLfiNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                strImprFacturesArg.strLfi.vszLfiRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                strImprFacturesArg.strLfi.viLfiAnnexe = ClassesDAO.Library.iRenvIntegerWithBoolean(false);/*pas d'annexe*/
                // Both subtotal flags are set, marking this row as an FOAC grouping total rather
                // than a detail line.
                strImprFacturesArg.strLfi.viLfiSousTotal = ClassesDAO.Library.iRenvIntegerWithBoolean(true); /*rupture de sous total*/
                strImprFacturesArg.strLfi.viLfiSousTotalRegrptFOAC = ClassesDAO.Library.iRenvIntegerWithBoolean(true);/*rupture de sous total du type FOAC*/
                strImprFacturesArg.strLfi.vszLfiLibelleLigne = Strings.Mid(strCafFOAC.vszCafLibelleCategorie, 1, 200);
            }
            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
            {
                strImprFacturesArg.rcdLfiADO.AddNew();
                ClassesDAO.RensEnregTables01.RensEnregTableLigneFactureImpr(ref strImprFacturesArg.rcdLfiADO, ref strImprFacturesArg.strLfi);
                strImprFacturesArg.rcdLfiADO.Update();
            }
            /* Création structure Json fichier final, pour impression sous forme de ligne de facture */
            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
            {
                /*Pas necessaire de Valoriser strLfi car n'est pas inséré dans la base et est valorisé avant*/
                strImprFacturesArg.strLfiForMod = strImprFacturesArg.strLfi.Clone();
                if (!ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureAffPrixUnitaireSiRegrpLigneFOAC))
                {
                    strImprFacturesArg.strLfiForMod.vlfLfiNombre = null;
                    strImprFacturesArg.strLfiForMod.vlfLfiPrixUnitaire = null;
                }
                if (!ClassesDAO.ImprFact06.AddLineInListeLigneFactureJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Loads the current record into the working structures and reports a break when its rate
        /// differs from the group's first line, both compared through lfNullZero. Loading here is
        /// also what lets AddCompteursImprimerParRuptureSql add the current record afterwards.
        /// </summary>
        private bool bTestRuptureImprLigneFactureRegrptFOACSql(ref StruImprFactures strImprFacturesArg)
        {
            RensStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
            bool result;
            if(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.strLfaPcdt.vlfLfaTauxTVA) != ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaTauxTVA))
            {
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }
        /// <summary>
        /// Starts a new group at the current record: loads it, keeps it as the group reference in
        /// the Pcdt structures, and zeroes the totals. The record itself is not added here; the
        /// caller adds it right after.
        /// </summary>
        private bool InitCpteursImprimerParRuptureRegrptFOACSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                RensStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
                RensStruTablesPcdtImprimerParRuptureSql(ref strImprFacturesArg);
                strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT = 0;
                strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere = 0;
                strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre = 0;
                strImprFacturesArg.strImprFactParRuptureSql.szLibelleRupture = "";
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "InitCpteursImprimerParRuptureMisMilSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Prints FOAC lines as one subtotal per VAT rate, using the usual break pattern. It sorts
        /// by rate, filters to FOAC, starts a group with the first record, closes a group whenever
        /// the rate changes, and closes the last group at EOF. Example: FOAC lines at 10 %, 20 %
        /// and 20 % give two rows, one for 10 % and one for the two 20 % lines summed.
        /// </summary>
        private bool imprimerParRegrptFOACSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                RazStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
                // Sort and Filter act on the shared rcdLfaADO used by every printing mode.
                // RecordCount below counts only the FOAC rows left by the filter.
                strImprFacturesArg.rcdLfaADO.Sort = "lfaTauxTVA";
                strImprFacturesArg.rcdLfaADO.Filter = "cafCodeCategorie = " + ClassesDAO.Library.szRenvChaineSQL("FOAC", false);
                if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)//Recherche des lignes facture
                {
                    strImprFacturesArg.rcdLfaADO.MoveFirst();
                    bool loopEnd = false;

                    if (!InitCpteursImprimerParRuptureRegrptFOACSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }
                    while (!loopEnd)
                    {
                        if (!strImprFacturesArg.rcdLfaADO.EOF)
                        {
                            if (bTestRuptureImprLigneFactureRegrptFOACSql(ref strImprFacturesArg))
                            {
                                if (!ImprimerTotalParRuptureRegrptFOACSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                                if (!InitCpteursImprimerParRuptureRegrptFOACSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                            }
                            // The current record is added after any break handling, so it counts
                            // toward the group that was just opened for it.
                            AddCompteursImprimerParRuptureSql(ref strImprFacturesArg);
                            strImprFacturesArg.rcdLfaADO.MoveNext();
                        }
                        else
                        {
                            // EOF closes the group still open; one exists because a group is
                            // opened before the loop whenever the filter matched a row.
                            if (!ImprimerTotalParRuptureRegrptFOACSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                            {
                                return false;
                            }
                            loopEnd = true;
                        }
                    }
                }
                // Clearing the filter gives later readers of rcdLfaADO the full line set again.
                strImprFacturesArg.rcdLfaADO.Filter = "";
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "imprimerParLibelleSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Same group start as the FOAC variant: loads the current record, keeps it as the
        /// reference, and zeroes the totals and the break label.
        /// </summary>
        private bool InitCpteursImprimerParRuptureLibSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                RensStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
                RensStruTablesPcdtImprimerParRuptureSql(ref strImprFacturesArg);
                strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT = 0;
                strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere = 0;
                strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre = 0;
                strImprFacturesArg.strImprFactParRuptureSql.szLibelleRupture = "";
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "InitCpteursImprimerParRuptureMisMilSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Emits one line for a finished group of lines sharing rate and label. The label is the
        /// group's first-line label with the same TP/FM override as szRenvLibelleLigneFacture, read
        /// from the reference category strCafPcdt. The CO, RC and RF label parameters are not
        /// applied in this mode.
        /// </summary>
        private bool ImprimerTotalParRuptureLibSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            string szLibelleLigneFacture;
            szLibelleLigneFacture = strImprFacturesArg.strImprFactParRuptureSql.strLfaPcdt.vszLfaLibelle;
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacLigneFactureTPSansNomCollabo))
            {
                if (strImprFacturesArg.strImprFactParRuptureSql.strCafPcdt.vszCafCodeCategorie == "TP")
                {
                    szLibelleLigneFacture = "Temps passé";
                }
                if (strImprFacturesArg.strImprFactParRuptureSql.strCafPcdt.vszCafCodeCategorie == "FM")
                {
                    szLibelleLigneFacture = "Frais de mission";
                }
            }
            // Only the label and the amount are printed; the quantity and unit-price columns stay
            // empty.
            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
            {
                strImprFacturesArg.strImprPS.RazTableauxImprPS();
                strImprFacturesArg.strImprPS.szTabArg[1] = szLibelleLigneFacture;
                strImprFacturesArg.strImprPS.szTabArg[2] = "";
                strImprFacturesArg.strImprPS.szTabArg[3] = "";
                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                {
                    strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, 
                        strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere), true, true, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                }
                else
                {
                    strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                        strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT), true, true, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                }
                strImprFacturesArg.strImprPS.szTabArg[5] = "";
                strImprFacturesArg.strImprPS.szTabArg[6] = "";

                strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture.lig";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
            }
            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) || ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
            {
                // withCalcPu is false, so stored and modelised group lines carry no quantity or
                // unit price.
                RensLfiMontantsNbrePuTauxTVA(ref strImprFacturesArg, false);
                strImprFacturesArg.strLfi.vlLfiRang = ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strLfi.vlLfiRang) + 1;
                strImprFacturesArg.strLfi.vlLfiNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                strImprFacturesArg.strLfi.vszLfiRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                strImprFacturesArg.strLfi.viLfiAnnexe = ClassesDAO.Library.iRenvIntegerWithBoolean(false);/*pas d'annexe*/
                // The row is marked as a subtotal but not an FOAC total, and the label is stored
                // both as line label and as break label.
                strImprFacturesArg.strLfi.viLfiSousTotal = ClassesDAO.Library.iRenvIntegerWithBoolean(true); /*rupture de sous total*/
                strImprFacturesArg.strLfi.viLfiSousTotalRegrptFOAC = ClassesDAO.Library.iRenvIntegerWithBoolean(false);/*pas de rupture de sous total du type FOAC*/
                strImprFacturesArg.strLfi.vszLfiLibelleLigne = Strings.Mid(szLibelleLigneFacture, 1, 200);
                strImprFacturesArg.strLfi.vszLfiLibelleRupture = Strings.Mid(szLibelleLigneFacture, 1, 200);
            }
            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
            {
                strImprFacturesArg.rcdLfiADO.AddNew();
                ClassesDAO.RensEnregTables01.RensEnregTableLigneFactureImpr(ref strImprFacturesArg.rcdLfiADO, ref strImprFacturesArg.strLfi);
                strImprFacturesArg.rcdLfiADO.Update();
            }
            /* Création structure Json fichier final, pour impression sous forme de ligne de facture */
            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
            {
                /*Pas necessaire de Valoriser strLfi car n'est pas inséré dans la base et est valorisé avant*/
                strImprFacturesArg.strLfiForMod = strImprFacturesArg.strLfi.Clone();
                if (!ClassesDAO.ImprFact06.AddLineInListeLigneFactureJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Prints one line per run of invoice lines sharing VAT rate and label, with their amounts
        /// summed. Sorting by rate then label makes equal pairs adjacent. Example: 20 % 'Conseil'
        /// 100, 20 % 'Audit' 70 and 20 % 'Conseil' 50 print as 'Audit' 70 then 'Conseil' 150.
        /// </summary>
        public bool imprimerParLibelleSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                RazStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
                strImprFacturesArg.rcdLfaADO.Sort = "lfaTauxTVA, lfaLibelle";
                if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)//Recherche des lignes facture
                {
                    strImprFacturesArg.rcdLfaADO.MoveFirst();
                    bool loopEnd = false;

                    if (!InitCpteursImprimerParRuptureLibSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }
                    while (!loopEnd)
                    {
                        if (!strImprFacturesArg.rcdLfaADO.EOF)
                        {
                            // A break closes the previous group before the current line is
                            // counted, and the new group then starts with this line.
                            if (bTestRuptureImprLigneFactureLibSql(ref strImprFacturesArg))
                            {
                                if (!ImprimerTotalParRuptureLibSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                                if (!InitCpteursImprimerParRuptureLibSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                            }
                            AddCompteursImprimerParRuptureSql(ref strImprFacturesArg);
                            strImprFacturesArg.rcdLfaADO.MoveNext();
                        }
                        else
                        {
                            // At EOF the last group is printed; it exists because a group is
                            // opened before the loop whenever lines exist.
                            if (!ImprimerTotalParRuptureLibSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                            {
                                return false;
                            }
                            loopEnd = true;
                        }
                    }
                }
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "imprimerParLibelleSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Loads the recordset's current row into the seven working structures used by label
        /// choice, break tests and line printing. The break tests call it, so the comparison and
        /// the accumulation that follows use the same row.
        /// </summary>
        private void RensStruTablesImprimerParRuptureSql(ref StruImprFactures strImprFacturesArg)
        {
            ClassesDAO.RensStructTables.RensStruTableMissionCode(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMic);
            ClassesDAO.RensStructTables.RensStruTableMissionMillesime(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMim);
            ClassesDAO.RensStructTables.RensStruTableMissions(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMis);
            ClassesDAO.RensStructTables.RensStruTableMissionAutre(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strMia);
            ClassesDAO.RensStructTables.RensStruTableLignesFactures(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strLfa);
            ClassesDAO.RensStructTables.RensStruTableCategorieFamille(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCaf);
            ClassesDAO.RensStructTables.RensStruTableCommentaireFacture(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCof);
        }
        /// <summary>
        /// Keeps the Clone of each working structure except strCof as the reference for the group
        /// being built. The break tests compare the current row against these, and the total
        /// printers read the label, category and rate from them.
        /// </summary>
        private void RensStruTablesPcdtImprimerParRuptureSql(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strImprFactParRuptureSql.strLfaPcdt = strImprFacturesArg.strLfa.Clone();
            strImprFacturesArg.strImprFactParRuptureSql.strMisPcdt = strImprFacturesArg.strMis.Clone();
            strImprFacturesArg.strImprFactParRuptureSql.strMicPcdt = strImprFacturesArg.strMic.Clone();
            strImprFacturesArg.strImprFactParRuptureSql.strMimPcdt = strImprFacturesArg.strMim.Clone();
            strImprFacturesArg.strImprFactParRuptureSql.strMiaPcdt = strImprFacturesArg.strMia.Clone();
            strImprFacturesArg.strImprFactParRuptureSql.strCafPcdt = strImprFacturesArg.strCaf.Clone();
        }
        /// <summary>
        /// Clears the group totals and resets strLfi, strLfiForMod, the line comment and the
        /// deposit flag before a printing mode starts, so values from an earlier pass are not
        /// carried into it.
        /// </summary>
        private void RazStruTablesImprimerParRuptureSql(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT = 0;
            strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere = 0;
            strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre = 0;
            strImprFacturesArg.strImprFactParRuptureSql.szLibelleRupture = "";
            ReinitCommentLigneFactureEstAcompteDeduit(ref strImprFacturesArg);
            RazStructTables.RazStruTableLigneFactureImpr(strImprFacturesArg.strLfi);
            RazStructTables.RazStruTableLigneFactureImpr(strImprFacturesArg.strLfiForMod);
        }
        /// <summary>
        /// Adds the current row to the group totals: rounded local and foreign HT and the quantity
        /// through lfNullZero. Example: lines of 100 and 50 with quantities 2 and 1 leave HT 150
        /// and quantity 3.
        /// </summary>
        private void AddCompteursImprimerParRuptureSql(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT = strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant), strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
            strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere = strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere + ClassesDAO.Library.lfMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontantEnDeviseEtrangere), lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
            strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre = strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre + ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaNombre);
        }
        /// <summary>
        /// Starts a mission or vintage group at the current row and prepares its break label from
        /// the reference structures. Examples: 'Total du millésime  ' followed by the vintage code,
        /// or 'Total de la mission ' followed by the mission label and code joined by
        /// szRenvChaineWith3Chaines.
        /// </summary>
        private bool InitCpteursImprimerParRuptureMisMilSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                RensStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
                RensStruTablesPcdtImprimerParRuptureSql(ref strImprFacturesArg);
                strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT = 0;
                strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere = 0;
                strImprFacturesArg.strImprFactParRuptureSql.lfTotNbre = 0;
                if (strImprFacturesArg.strImprFactParRuptureSql.bRuptureMillesime)
                {
                    strImprFacturesArg.strImprFactParRuptureSql.szLibelleRupture = "Total du millésime  " + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strImprFactParRuptureSql.strMimPcdt.vszMimCodeMillesime);
                }
                else
                {
                    string szChaineLibelleMission = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strImprFactParRuptureSql.strMicPcdt.vszMicLibelleMission),
                    ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strImprFactParRuptureSql.strMicPcdt.vszMicCodeMission), "");
                    strImprFacturesArg.strImprFactParRuptureSql.szLibelleRupture = "Total de la mission " + szChaineLibelleMission;
                }
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "InitCpteursImprimerParRuptureMisMilSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Reports a break when the rate or the label differs from the group's first line, both
        /// values compared after lfNullZero and szNullVide.
        /// </summary>
        private bool bTestRuptureImprLigneFactureLibSql(ref StruImprFactures strImprFacturesArg)
        {
            bool bTestRuptureImprLigneFactureLib = false;
            RensStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
            if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.strLfaPcdt.vlfLfaTauxTVA) != ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaTauxTVA))
            {
                bTestRuptureImprLigneFactureLib = true;
            }
            else if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strImprFactParRuptureSql.strLfaPcdt.vszLfaLibelle) != ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle))
            {
                bTestRuptureImprLigneFactureLib = true;
            }
            return bTestRuptureImprLigneFactureLib;
        }
        /// <summary>
        /// Breaks on the rate first, otherwise on the vintage code or the mission code depending on
        /// bRuptureMillesime. Only the code matching the mode is compared, which matches the sort
        /// chosen in ImprimerLignesFactureRuptureMisMilSql.
        /// </summary>
        private bool bTestRuptureImprLigneFactureMisMilSql(ref StruImprFactures strImprFacturesArg)
        {
            bool bTestRuptureImprLigneFactureLib = false;
            RensStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
            if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strImprFactParRuptureSql.strLfaPcdt.vlfLfaTauxTVA) != ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaTauxTVA))
            {
                bTestRuptureImprLigneFactureLib = true;
            }
            else if (strImprFacturesArg.strImprFactParRuptureSql.bRuptureMillesime)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strImprFactParRuptureSql.strMimPcdt.vszMimCodeMillesime) != ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strMim.vszMimCodeMillesime))
                {
                    bTestRuptureImprLigneFactureLib = true;
                }
            }
            else if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strImprFactParRuptureSql.strMicPcdt.vszMicCodeMission) != ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strMic.vszMicCodeMission))
            {
                bTestRuptureImprLigneFactureLib = true;
            }
            return bTestRuptureImprLigneFactureLib;
        }
        /// <summary>
        /// Emits the subtotal line for a finished mission or vintage group, placed after that
        /// group's detail lines. Returns false when the JSON line cannot be added.
        /// </summary>
        private bool ImprimerTotalParRuptureMisMilSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            // Clears the comment and deposit flag left by the detail line printed just before this
            // subtotal.
            ReinitCommentLigneFactureEstAcompteDeduit(ref strImprFacturesArg);
            /*Impression champs LigneFacture.dotPar */
            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
            {
                /*Initialisation des tableaux*/
                strImprFacturesArg.strImprPS.RazTableauxImprPS();
                /*Valorisation des tableaux*/
                strImprFacturesArg.strImprPS.szTabArg[1] = "               " + strImprFacturesArg.strImprFactParRuptureSql.szLibelleRupture;
                strImprFacturesArg.strImprPS.szTabArg[2] = "";
                // The label in column 1 is indented by 15 spaces. In detail mode the total goes in
                // column 3 with column 4 empty; otherwise it goes in column 4, where detail lines
                // put their amount.
                if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                {
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureEnDetail))
                    {
                        strImprFacturesArg.strImprPS.szTabArg[3] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                        strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere), true, true, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                        strImprFacturesArg.strImprPS.szTabArg[4] = "";
                    }
                    else
                    {
                        strImprFacturesArg.strImprPS.szTabArg[3] = "";
                        strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                            strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHTEnDeviseEtrangere), true, true, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                    }
                }
                else
                {
                    if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureEnDetail))
                    {
                        strImprFacturesArg.strImprPS.szTabArg[3] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                        strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT), true, true, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                        strImprFacturesArg.strImprPS.szTabArg[4] = "";
                    }
                    else
                    {
                        strImprFacturesArg.strImprPS.szTabArg[3] = "";
                        strImprFacturesArg.strImprPS.szTabArg[4] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg,
                            strImprFacturesArg.strImprFactParRuptureSql.lfTotMontantHT), true, true, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                    }
                }
                strImprFacturesArg.strImprPS.szTabArg[5] = "";
                strImprFacturesArg.strImprPS.szTabArg[6] = "";

                strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture.lig";
                ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
            }
            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg) || ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
            {
                // Group totals are stored without quantity or unit price, and the break label, up
                // to 200 characters, fills both the line label and the break label.
                RensLfiMontantsNbrePuTauxTVA(ref strImprFacturesArg, false);
                strImprFacturesArg.strLfi.vlLfiRang = ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strLfi.vlLfiRang) + 1;
                strImprFacturesArg.strLfi.vlLfiNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                strImprFacturesArg.strLfi.vszLfiRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                strImprFacturesArg.strLfi.viLfiAnnexe = ClassesDAO.Library.iRenvIntegerWithBoolean(false);// pas d'annexe
                strImprFacturesArg.strLfi.viLfiSousTotal = ClassesDAO.Library.iRenvIntegerWithBoolean(true);// rupture de sous total
                strImprFacturesArg.strLfi.viLfiSousTotalRegrptFOAC = ClassesDAO.Library.iRenvIntegerWithBoolean(false);// pas de sous-total par typo FOAC
                strImprFacturesArg.strLfi.vszLfiLibelleLigne = Strings.Mid(strImprFacturesArg.strImprFactParRuptureSql.szLibelleRupture, 1, 200);
                strImprFacturesArg.strLfi.vszLfiLibelleRupture = Strings.Mid(strImprFacturesArg.strImprFactParRuptureSql.szLibelleRupture, 1, 200);
            }
            if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
            {
                strImprFacturesArg.rcdLfiADO.AddNew();
                ClassesDAO.RensEnregTables01.RensEnregTableLigneFactureImpr(ref strImprFacturesArg.rcdLfiADO, ref strImprFacturesArg.strLfi);
                strImprFacturesArg.rcdLfiADO.Update();
            }
            /* Création structure Json fichier final, pour impression sous forme de ligne de facture */
            if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
            {
                /*Pas necessaire de Valoriser strLfi car n'est pas inséré dans la base et est valorisé avant*/
                strImprFacturesArg.strLfiForMod = strImprFacturesArg.strLfi.Clone();
                if (!ClassesDAO.ImprFact06.AddLineInListeLigneFactureJsonForModelisation(ref strImprFacturesArg, enumEndPrgExceptionArg))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Detail lines of mission and vintage groups use the same per-line printer as line-by-line
        /// mode.
        /// </summary>
        private bool ImprimerUneLigneParRuptureMisMilSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            return imprimerUneLigneFactureSql(ref strImprFacturesArg, enumEndPrgExceptionArg);
        }
        /// <summary>
        /// Prints every line in detail and inserts a subtotal after each mission or vintage group.
        /// Rows are sorted by rate, then grouping code, then standard order. For each row, a break
        /// prints the previous group's total and restarts counting, then the row is printed and
        /// added. Example with missions A, A, B at 20 %: line A1, line A2, total of mission A, line
        /// B1, total of mission B.
        /// </summary>
        private bool ImprimerLignesFactureRuptureMisMilSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                RazStruTablesImprimerParRuptureSql(ref strImprFacturesArg);
                if (strImprFacturesArg.strImprFactParRuptureSql.bRuptureMillesime)
                {
                    // The grouping code follows the rate in the sort, so each group's lines are
                    // contiguous within one rate, which the rate-first break test expects.
                    strImprFacturesArg.rcdLfaADO.Sort = "lfaTauxTVA, mimCodeMillesime, " + ClassesDAO.Factures02.szRenvOrderByTableLignesFactures("", "", false);
                }
                else
                {
                    strImprFacturesArg.rcdLfaADO.Sort = "lfaTauxTVA, micCodeMission, " + ClassesDAO.Factures02.szRenvOrderByTableLignesFactures("", "", false);
                }
                if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)//Recherche des lignes facture
                {
                    strImprFacturesArg.rcdLfaADO.MoveFirst();
                    bool loopEnd = false;

                    if (!InitCpteursImprimerParRuptureMisMilSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }
                    while (!loopEnd)
                    {
                        if (!strImprFacturesArg.rcdLfaADO.EOF)
                        {
                            if (bTestRuptureImprLigneFactureMisMilSql(ref strImprFacturesArg))
                            {
                                if (!ImprimerTotalParRuptureMisMilSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                                if (!InitCpteursImprimerParRuptureMisMilSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                                {
                                    return false;
                                }
                            }
                            // The line is printed before it is added, so
                            // AddCompteursImprimerParRuptureSql sums the quantity as
                            // imprimerUneLigneFactureSql left it on strLfa.
                            if (!ImprimerUneLigneParRuptureMisMilSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                            {
                                return false;
                            }
                            AddCompteursImprimerParRuptureSql(ref strImprFacturesArg);
                            strImprFacturesArg.rcdLfaADO.MoveNext();
                        }
                        else
                        {
                            if (!ImprimerTotalParRuptureMisMilSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                            {
                                return false;
                            }
                            loopEnd = true;
                        }
                    }
                }
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "ImprimerLignesFactureRuptureMisMilSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
        /// <summary>
        /// Sets the group key to vintage before delegating; the flag stays set in
        /// strImprFactParRuptureSql after the call.
        /// </summary>
        public bool imprimerParMillesimeSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            strImprFacturesArg.strImprFactParRuptureSql.bRuptureMillesime = true;
            return ImprimerLignesFactureRuptureMisMilSql(ref strImprFacturesArg, enumEndPrgExceptionArg);
        }
        /// <summary>
        /// Sets the group key to mission before delegating, the same path as the vintage mode apart
        /// from the sort and the labels.
        /// </summary>
        public bool imprimerParMissionSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            strImprFacturesArg.strImprFactParRuptureSql.bRuptureMillesime = false;
            return ImprimerLignesFactureRuptureMisMilSql(ref strImprFacturesArg, enumEndPrgExceptionArg);
        }
        /// <summary>
        /// Returns the VAT payment-mode text for the invoice's dossier. It first uses the history
        /// record for the entity at the invoice date. When that record's mode is empty, it takes
        /// the mode of the dossier's latest history period, the highest one if several rows share
        /// that start date. An exception is reported and yields an empty string.
        /// </summary>
        private string szRenvModeTVA(ref StruImprFactures strImprFacturesArg)
        {
            string szResultat = string.Empty;
            string szSelectSql = string.Empty;
            ADODB.Recordset rcdDatasADO = new ADODB.Recordset();
            TableHistoDossier strHdoTvaAcquittee = new TableHistoDossier();
            try
            {
                /*Recherche de l'enreg en date max dans HistoDossier pour le dossier courant*/
                ClassesDAO.RechEnregTables.bRechEnregTableHistoDossier(strImprFacturesArg.strArg, strHdoTvaAcquittee, strImprFacturesArg.strDosEntite, strImprFacturesArg.strFac.vFacDate);
                /*Si la facture n'est pas mensuelle ou la première du dossier alors on part de la dernière date du dossier*/
                if (ClassesDAO.CopyLibrary.szNullVide(strHdoTvaAcquittee.vszHdoModeTVA_AcquitteeSelon) == "")
                {
                    // The subquery finds the dossier's latest start date, and the outer Max picks
                    // one mode among rows on that date. The dossier key comes from strGrpFac.
                    szSelectSql = "Select Max(hdoModeTVA_AcquitteeSelon) As maxHdoModeTVA_AcquitteeSelon From HistoDossier ";
                    szSelectSql = szSelectSql + Strings.Space(1) + "Where" + Strings.Space(1) + "hdoNoEnregDos = ";
                    szSelectSql = szSelectSql + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strGrpFac.vlGrpNoEnregDos, false);
                    szSelectSql = szSelectSql + " And hdoDateDebut In ";
                    szSelectSql = szSelectSql + " (Select Max(hdoDateDebut) From HistoDossier Where hdoNoEnregDos = ";
                    szSelectSql = szSelectSql + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strGrpFac.vlGrpNoEnregDos, false);
                    szSelectSql = szSelectSql + ")";
                    ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDatasADO, szSelectSql, strImprFacturesArg.strArg);
                    // An aggregate without GROUP BY returns one row even when no history matches,
                    // with a null maximum in that case.
                    if (rcdDatasADO.RecordCount > 0)
                    {
                        szResultat = ClassesDAO.CopyLibrary.szNullVide(ClassesDAO.LibraryBdd.vszNullValueDbADODB(rcdDatasADO, "maxHdoModeTVA_AcquitteeSelon"));
                    }
                    else
                    {
                        szResultat = "";
                    }
                    ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdDatasADO);
                }
                else
                {
                    szResultat = strHdoTvaAcquittee.vszHdoModeTVA_AcquitteeSelon;
                }
            }
            catch (Exception exceptionE)
            {
                szResultat = "";
                // The SQL text is included in the report, so a failure in the fallback query shows
                // the statement that was run; it is empty when the failure happens before that.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "szRenvModeTVA", szSelectSql, EnumWithArgLineCmde.No, EnumEndPrgException.Yes, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
            }
            return szResultat;
        }
        /// <summary>
        /// Maps a valuation-mode label to its one-letter code with an exact, case-sensitive match;
        /// unknown labels give an empty string. szRenvUnLibelleModeValorisationWithCode does the
        /// reverse.
        /// </summary>
        public string szRenvCodeModeValorisationWithLibelle(string szCodeArg)
        {
            string szResultat;
            switch (szCodeArg)
            {
                case "Activité":
                    szResultat = "A";
                    break;
                case "Collaborateur":
                        szResultat = "C";
                        break;
                case "Niveau - Qualification":
                        szResultat = "N";
                        break;
                default:
                        szResultat = "";
                        break;
            }
            return szResultat;
        }
        /// <summary>
        /// Maps a payment-mode label to its code, ignoring case by upper-casing both sides. Several
        /// labels share a code: 'chèque' and 'remise de chèque' give C, and 'prélèvement' and
        /// 'prélèvement émis' give P. Unknown labels give an empty string.
        /// </summary>
        public string szRenvCodeModeReglementWithLibelle(string szLibelleArg)
        {
            string szResultat;
            string szLibelle;
            szResultat = "";
            szLibelle = Strings.UCase(szLibelleArg);
            if (szLibelle == Strings.UCase("chèque"))
            {
                szResultat = "C";
            } else if (szLibelle == Strings.UCase("remise de chèque"))
            {
                szResultat = "C";
            } else if (szLibelle == Strings.UCase("traite"))
            {
                szResultat = "T";
            } else if (szLibelle == Strings.UCase("prélèvement"))
            {
                szResultat = "P";
            } else if (szLibelle == Strings.UCase("prélèvement émis"))
            {
                szResultat = "P";
            } else if (szLibelle == Strings.UCase("virement"))
            {
                szResultat = "V";
            } else if (szLibelle == Strings.UCase("LCR acceptée"))
            {
                szResultat = "LA";
            } else if (szLibelle == Strings.UCase("LCR non acceptée"))
            {
                szResultat = "NA";
            } else if (szLibelle == Strings.UCase("BOR"))
            {
                szResultat = "BO";
            } else if (szLibelle == Strings.UCase("Autres encaissements"))
            {
                szResultat = "AE";
            } else if (szLibelle == Strings.UCase("Cartes bancaires"))
            {
                szResultat = "UB";
            } else if (szLibelle == Strings.UCase("Espèces"))
            {
                szResultat = "ES";
            }
            return szResultat;
        }
        /// <summary>
        /// Maps a one-letter valuation code back to its label; unknown codes give an empty string.
        /// </summary>
        public string szRenvUnLibelleModeValorisationWithCode(string szCodeArg)
        {
            string szResultat;
            switch (szCodeArg)
            {
                case "A":
                    szResultat = "Activité";
                    break;
                case "C":
                    szResultat = "Collaborateur";
                    break;
                case "N":
                    szResultat = "Niveau - Qualification";
                    break;
                default:
                    szResultat = "";
                    break;
            }
            return szResultat;
        }
        /// <summary>
        /// Maps a payment-mode code to the label printed on invoices; unknown codes, including an
        /// empty one, give an empty string. 'T' and 'LA' both return 'LCR acceptée', so this is not
        /// a strict inverse of szRenvCodeModeReglementWithLibelle.
        /// </summary>
        public string szRenvUnLibelleModeReglementWithCode(string szCodeModeReglementArg)
        {
            string szResultat;
            szResultat = "";
            switch (szCodeModeReglementArg)
            {
                case "C":
                    szResultat = "chèque";
                    break;
                case "T":
                    szResultat = "LCR acceptée";
                    break;
                case "P":
                    szResultat = "prélèvement";
                    break;
                case "V":
                    szResultat = "virement";
                    break;
                case "LA":
                    szResultat = "LCR acceptée";
                    break;
                case "NA":
                    szResultat = "LCR non acceptée";
                    break;
                case "BO":
                    szResultat = "BOR";
                    break;
                case "AE":
                    szResultat = "Autres encaissements";
                    break;
                case "UB":
                    szResultat = "Cartes bancaires";
                    break;
                case "ES":
                    szResultat = "Espèces";
                    break;
            }
            return szResultat;
        }

        /// <summary>
        /// Maps a schedule-type label to its interval unit: the four periodic labels all give MOIS,
        /// the weekly form SEMAINE and the daily form JOUR. The match is exact, and anything else
        /// gives an empty string.
        /// </summary>
        public string szRenvUnCodeTypeEcheanceWithLibelle(string szLibelleArg)
        {
            string szResultat;
            szResultat = "";
            switch (szLibelleArg)
            {
                case "Mensuelle":
                    szResultat = "MOIS";
                    break;
                case "Bimensuelle":
                    szResultat = "MOIS";
                    break;
                case "Trimestrielle":
                    szResultat = "MOIS";
                    break;
                case "Semestrielle":
                    szResultat = "MOIS";
                    break;
                case "A xx semaines d'intervalle":
                    szResultat = "SEMAINE";
                    break;
                case "A xx jours d'intervalle":
                    szResultat = "JOUR";
                    break;
            }
            return szResultat;
        }
        /// <summary>
        /// Copies the invoice's payment terms into a StruDateDelaiRgltForImpr and formats them as
        /// text. The HT total is read from strDatasCalcFacture, so it must already be computed; a
        /// negative HT makes the formatter return an empty string.
        /// </summary>
        private string szRenvModeReglementWithFacture(ref StruImprFactures strImprFacturesArg)
        {
            StruDateDelaiRgltForImpr strDateDelaiRgltForImpr = new StruDateDelaiRgltForImpr();
            strDateDelaiRgltForImpr.Initialize();
            strDateDelaiRgltForImpr.vlRegltJourFacturation = strImprFacturesArg.strFac.viFacRegltEchJourDateFacture;
            strDateDelaiRgltForImpr.vszRegltModeReglement = strImprFacturesArg.strFac.vszFacModeReglement;
            strDateDelaiRgltForImpr.vlRegltDelaiReglement = strImprFacturesArg.strFac.vlFacRegltDelaiReglement;
            strDateDelaiRgltForImpr.vlRegltDateReglement = strImprFacturesArg.strFac.vlFacRegltDateReglement;
            strDateDelaiRgltForImpr.viRegltDeCeMois = strImprFacturesArg.strFac.viFacRegltDeCeMois;
            strDateDelaiRgltForImpr.viRegltEchJourDateFacture = strImprFacturesArg.strFac.viFacRegltEchJourDateFacture;
            strDateDelaiRgltForImpr.vlRegltNombreEcheance = strImprFacturesArg.strFac.vlFacNombreEcheance;
            strDateDelaiRgltForImpr.vszRegltTypeEcheance = strImprFacturesArg.strFac.vszFacTypeEcheance;
            strDateDelaiRgltForImpr.vlRegltNbreJoursMoisSemEcheance = strImprFacturesArg.strFac.vlFacNbreJoursMoisSemEcheance;
            strDateDelaiRgltForImpr.bImpressionFacture = true;
            strDateDelaiRgltForImpr.lfMontantHT = strImprFacturesArg.strDatasCalcFacture.lfMontantHT;
            strDateDelaiRgltForImpr.viImprFactureSupprEnVotreAimable = strImprFacturesArg.strGraFac.viGraImprFactureSupprEnVotreAimable;
            // Asks the formatter to end the program and show the dialog if formatting throws.
            return szRenvModeReglementWithStruDateDelaiRgltForImpr(ref strDateDelaiRgltForImpr, EnumEndPrgException.Yes, EnumAffDialogException.Yes);
        }
        /// <summary>
        /// Builds the payment-terms sentence from the payment-mode label, a delay part and a
        /// day-of-month part. Later rules can then replace or clear the whole sentence, and the
        /// last matching rule wins. Example: mode V, delay 30, day 10, not this month gives
        /// 'virement à 30 jours  le 10 du mois suivant', with two spaces because the day part
        /// starts with its own space.
        /// </summary>
        public string szRenvModeReglementWithStruDateDelaiRgltForImpr(ref StruDateDelaiRgltForImpr strDateDelaiRgltForImprArg, EnumEndPrgException enumEndPrgExceptionArg, EnumAffDialogException enumAffDialogExceptionArg)
        {
            string szResultat;
            try
            {
                // Delay part: 'à réception de facture' for a zero or negative delay, 'à N jours'
                // for a positive one, and empty when the delay is null.
                string szDelaisReglement = "à réception de facture";
                if (ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDelaiReglement) > 0)
                {
                    szDelaisReglement = "à " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDelaiReglement)) + " jours";
                }
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strDateDelaiRgltForImprArg.vlRegltDelaiReglement))
                {
                    szDelaisReglement = "";
                }
                // Day part: ' le D du mois suivant' by default, ' le D de ce mois' when
                // viRegltDeCeMois is 1, and a day value of 35 replaces either with ' fin de mois'.
                string szDateReglement = "";
                if (ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement) > 0 && ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.viRegltDeCeMois) != 1)
                {
                    szDateReglement = Strings.Space(1) + "le " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement)) + Strings.Space(1) + "du mois suivant";
                }
                if (ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement) > 0 && ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.viRegltDeCeMois) == 1)
                {
                    szDateReglement = Strings.Space(1) + "le " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement)) + Strings.Space(1) + "de ce mois";
                }
                if (ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement) == 35)
                {
                    szDateReglement = Strings.Space(1) + "fin de mois";
                }
                string szModeReglement = szRenvUnLibelleModeReglementWithCode(ClassesDAO.CopyLibrary.szNullVide(strDateDelaiRgltForImprArg.vszRegltModeReglement));
                // The mode label is followed by a space, and the delay text is added with its own
                // trailing space only when present.
                szResultat = szModeReglement + " ";
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szDelaisReglement)) != 0)
                {
                    szResultat = szResultat + szDelaisReglement + " ";
                }
                szResultat = szResultat + szDateReglement;
                // When both parts came out empty but a raw delay or day value is non-zero, the
                // sentence falls back to the mode plus 'à réception de facture'.
                if (szDelaisReglement == "" && szDateReglement == "")
                {
                    if(ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDelaiReglement) != 0 || ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement) != 0)
                    { 
                        szResultat = szModeReglement + Strings.Space(1) + "à réception de facture";
                    }
                }
                // With viRegltEchJourDateFacture at 1, the day value is printed as a number of
                // days from the invoice date. For example, 45 gives 'virement à 45 jours date de
                // facture', replacing the wording built so far.
                if (ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.viRegltEchJourDateFacture) == 1 && ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement) > 0)
                {
                    szResultat = szModeReglement + Strings.Space(1) + "à " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement)) + Strings.Space(1) + "jours date de facture";
                }
                // A zero delay with a day of this month drops the delay text. Example: delay 0,
                // day 35, this month: the steps above give 'virement à réception de facture  fin
                // de mois', and this rule turns it into 'virement  fin de mois'.
                if (ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDelaiReglement) == 0 && ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.vlRegltDateReglement) > 0 && ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.viRegltDeCeMois) == 1 && ClassesDAO.CopyLibrary.lNullZero(strDateDelaiRgltForImprArg.viRegltEchJourDateFacture) == 0)
                {
                    szResultat = szModeReglement + " " + szDateReglement;
                }
                // The last three rules blank the sentence: when the suppression parameter applies
                // during invoice printing, when mode, delay and day parts are all empty, or when
                // the HT total is negative during invoice printing.
                if(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strDateDelaiRgltForImprArg.viImprFactureSupprEnVotreAimable) && strDateDelaiRgltForImprArg.bImpressionFacture)
                {
                    szResultat = "";
                }
                if(szModeReglement == "" && szDelaisReglement == "" && szDateReglement == "")
                {
                    szResultat = "";
                }
                if(strDateDelaiRgltForImprArg.bImpressionFacture && strDateDelaiRgltForImprArg.lfMontantHT < 0)
                {
                    szResultat = "";
                }
            }
            catch (Exception exceptionE)
            {
                szResultat = "";
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "szRenvModeReglementWithStruDateDelaiRgltForImpr", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, enumAffDialogExceptionArg, EnumFileNameLog.LocalBaseErreursLog);
            }
            return szResultat;
        }
        /// <summary>
        /// Footer text from the first non-empty source among strFab, strFirstMil, strGrlFac and
        /// strDolEntite, in that order, each with trailing tabs removed.
        /// </summary>
        private string szRenvPiedFacture(ref StruImprFactures strImprFacturesArg)
        {
            string szResultat = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFab.vszFabPiedFacture));
            if (ClassesDAO.CopyLibrary.szNullVide(szResultat) == "")
            {
                szResultat = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFirstMil.vszMilPiedFacture));
            }
            if (ClassesDAO.CopyLibrary.szNullVide(szResultat) == "")
            {
                szResultat = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGrlFac.vszGrlPiedFacture));
            }
            if (ClassesDAO.CopyLibrary.szNullVide(szResultat) == "")
            {
                szResultat = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntitePiedFacture));
            }
            return szResultat;
        }
        /// <summary>
        /// Comment from strFab, otherwise from strFirstMil. Unlike the footer, trailing tabs are
        /// kept here and removed only when the text is placed in the PS row.
        /// </summary>
        private string szRenvCommentaireFacture(ref StruImprFactures strImprFacturesArg)
        {
            string szResultat;
            szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFab.vszFabCommentaire);
            if (ClassesDAO.CopyLibrary.szNullVide(szResultat) == "")
            {
                szResultat = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFirstMil.vszMilCommentaireFacture);
            }
            return szResultat;
        }
        /// <summary>
        /// General information from strGrlFac, otherwise from strDolEntite, with trailing tabs
        /// removed.
        /// </summary>
        private string szRenvInformationsGenerales(ref StruImprFactures strImprFacturesArg)
        {
            string szResultat = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGrlFac.vszGrlInformationsGeneralesFacture));
            if (szResultat == "")
            {
                szResultat = ClassesDAO.Library.szEnleverFinChaineTAB(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDolEntite.vszDolEntiteInformationsGeneralesFacture));
            }
            return szResultat;
        }
        /// <summary>
        /// Document title. State 'H' takes precedence over the credit-note flag, and bAvoir must
        /// already have been set by CalculeMontantTauxTVAFacture.
        /// </summary>
        private string szRenvFactureAvoirPHF(ref StruImprFactures strImprFacturesArg)
        {
            string szResultat;
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "H")
            {
                szResultat = "Prélèvement hors facture";
            }
            else if (strImprFacturesArg.strDatasCalcFacture.bAvoir)
            {
                szResultat = "Avoir";
            }
            else
            {
                szResultat = "Facture";
            }
            return szResultat;
        }
        /// <summary>
        /// 'Projet' for state P unless the parameter suppresses the mention, the state-H wording
        /// for state H, and empty otherwise.
        /// </summary>
        private string szRenvErreurFacture(ref StruImprFactures strImprFacturesArg)
        {
            string szResultat;
            szResultat = "";
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "P" && !ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strGraFac.viGraImprFactureSansMentionProjet))
            {
                szResultat = "Projet";
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "H")
            {
                szResultat = "Prélèvement hors facture";
            }
            return szResultat;
        }
        /// <summary>
        /// Emits the totals section after the lines: per-rate VAT text and rows, JSON VAT entries,
        /// formatted totals and amounts in words, the PS totals template, the payment schedule, the
        /// annex and the closing marker. It reads the buckets, totals and flags set by
        /// CalculeMontantTauxTVAFacture, and the lTypeImprEcheances value set by ImprFact01, which
        /// picks the due-date wording and the schedule layout. Returns false as soon as a step
        /// fails.
        /// </summary>
        public bool imprimerTotalFactureSql(ref StruImprFactures strImprFacturesArg, EnumEndPrgException enumEndPrgExceptionArg)
        {
            try
            {
                int i;
                bool loopEnd;
                string szVarSubConcatTauxTVA;
                bool bFirst = true;
                /*Calcul c.f en dessous*/
                szVarSubConcatTauxTVA = "";
                // Derived strings are reset first so that values from an earlier invoice do not
                // survive when a branch below leaves them unset, such as foreign amounts in words
                // for a local invoice or the due date for an unlisted schedule type.
                strImprFacturesArg.strDatasCalcFacture.szDateEcheance = "";
                /*Raz derivées de valeur chiffrées*/
                strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettre = "";
                strImprFacturesArg.strDatasCalcFacture.szMontantDuLettre = "";
                strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettreEnDeviseEtrangere = "";
                strImprFacturesArg.strDatasCalcFacture.szMontantDuLettreEnDeviseEtrangere = "";
                /*Pas de tva si facture de prélèvement hors facture*/
                if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) != "H" && strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA > 0)
                {
                    /*Impression des TVA en variable subsitution*/
                    i = 0;
                    // The loop runs only for non-H invoices with at least one bucket; for state H,
                    // CalculeMontantTauxTVAFacture has already emptied the buckets.
                    loopEnd = false;
                    while (!loopEnd)
                    {
                        // Zero-rate buckets produce no VAT text and no JSON VAT line, but they are
                        // still written as FactureTVA rows below.
                        if (strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfTaux != 0)
                        {
                            if (strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere)
                            {
                                // Each non-zero rate adds one fragment '() tab(<VAT label> à
                                // <rate> %) tab (<VAT amount>)cr' followed by a line break. The
                                // concatenation becomes the PS variable 'lignesTva'. The rate is
                                // formatted with 2 decimals, and the amount passes through
                                // lfInverserMontantsFactureAvoir.
                                szVarSubConcatTauxTVA = szVarSubConcatTauxTVA + "() tab(" + strImprFacturesArg.ParamPaysEntiteImprFact.LibelleTVA + " à " + ClassesDAO.Library.szFixWithDouble(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfTaux, 2, strImprFacturesArg.szDecimalSeparatorForFact, true) + " %) tab (" + ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVAEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact) + ")cr" + "\r\n";
                            }
                            else
                            {
                                szVarSubConcatTauxTVA = szVarSubConcatTauxTVA + "() tab(" + strImprFacturesArg.ParamPaysEntiteImprFact.LibelleTVA + " à " + ClassesDAO.Library.szFixWithDouble(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfTaux, 2, strImprFacturesArg.szDecimalSeparatorForFact, true) + " %) tab (" + ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVA), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact) + ")cr" + "\r\n";
                            }
                            // The first non-zero rate triggers the JSON entry with code 0 once,
                            // ahead of the per-rate code 1 entries. bFirst then also tells the
                            // code after the loop whether any rate was emitted.
                            if(bFirst)
                            {
                                /* Création structure Json fichier final, pour impression sous forme de ligne de facture */
                                if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                                {
                                    if (!ClassesDAO.ImprFact06.AddLineInListeLigneTVAJsonForModelisation(ref strImprFacturesArg, 0, enumEndPrgExceptionArg))
                                    {
                                        return false;
                                    }
                                }
                                bFirst = false;
                            }
                        }
                        // strFav is overwritten for every bucket, with the rate rounded by lfFix
                        // to 2 decimals and the amounts rounded to their currency decimals, then
                        // added as a FactureTVA row when stored data is needed.
                        strImprFacturesArg.strFav.vlFavNoEnregFac = strImprFacturesArg.strFac.vlFacNoEnreg;
                        strImprFacturesArg.strFav.vszFavRefGuidFac = strImprFacturesArg.strFac.vszFacGuid;
                        strImprFacturesArg.strFav.vlfFavTauxTVA = ClassesDAO.Library.lfFix(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfTaux, 2, true);
                        strImprFacturesArg.strFav.vlfFavMontantHT = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantHT, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                        strImprFacturesArg.strFav.vlfFavMontantTVA = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVA, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie);
                        strImprFacturesArg.strFav.vlfFavMontantHTEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantHTEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                        strImprFacturesArg.strFav.vlfFavMontantTVAEnDeviseEtrangere = ClassesDAO.Library.lfMoneyRounded(strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfMontantTVAEnDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg));
                        if (ClassesDAO.ImprFact01.bNeedUpdateForDatasCalculatedOnFacture(ref strImprFacturesArg))
                        {
                            strImprFacturesArg.rcdFavADO.AddNew();
                            ClassesDAO.RensEnregTables01.RensEnregTableFactureTVA(ref strImprFacturesArg.rcdFavADO, ref strImprFacturesArg.strFav);
                            strImprFacturesArg.rcdFavADO.Update();
                        }
                        /* Création structure Json fichier final, pour impression sous forme de ligne de facture */
                        if (strImprFacturesArg.strDatasCalcFacture.strCalcTVA[i].lfTaux != 0 && ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                        {
                            if (!ClassesDAO.ImprFact06.AddLineInListeLigneTVAJsonForModelisation(ref strImprFacturesArg, 1, enumEndPrgExceptionArg))
                            {
                                return false;
                            }
                        }
                        i++;
                        if (i >= strImprFacturesArg.strDatasCalcFacture.lNbreTauxTVA)
                        {
                            loopEnd = true;
                        }
                    }
                }

                /* Création structure Json fichier final, pour impression sous forme de ligne de facture */
                if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                {
                    // After the rates come code 2 when at least one non-zero rate was emitted,
                    // otherwise code 5; then codes 3 and 4 when there is a deposit, then the end
                    // of the array. Example: buckets at 0 % and 20 % give codes 0, 1, 2.
                    if (!bFirst)
                    {
                        if (!ClassesDAO.ImprFact06.AddLineInListeLigneTVAJsonForModelisation(ref strImprFacturesArg, 2, enumEndPrgExceptionArg))
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (!ClassesDAO.ImprFact06.AddLineInListeLigneTVAJsonForModelisation(ref strImprFacturesArg, 5, enumEndPrgExceptionArg))
                        {
                            return false;
                        }
                    }
                }
                /*Impression des Acomptes en variable subsitution*/
                if (strImprFacturesArg.strDatasCalcFacture.bAcompte)
                {
                    /* Création structure Json fichier final, pour impression sous forme de ligne de facture */
                    if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                    {
                        if (!ClassesDAO.ImprFact06.AddLineInListeLigneTVAJsonForModelisation(ref strImprFacturesArg, 3, enumEndPrgExceptionArg))
                        {
                            return false;
                        }
                        if (!ClassesDAO.ImprFact06.AddLineInListeLigneTVAJsonForModelisation(ref strImprFacturesArg, 4, enumEndPrgExceptionArg))
                        {
                            return false;
                        }
                    }
                }
                if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesWithModelisation(ref strImprFacturesArg))
                {
                    if (!ClassesDAO.ImprFact06.WriteDatasJsonEndOfArrayLigneTVA(ref strImprFacturesArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }
                }                
                // lTypeImprEcheances is recomputed before the due-date wording is chosen: 1 gives
                // 'voir l'échéancier', 0 'voir ci-dessous', 2 the invoice's due date. Any other
                // value leaves the empty string set above.
                ClassesDAO.ImprFact01.RechImprimerEcheancierFactureOnOnePageDifferencie(ref strImprFacturesArg);
                switch (strImprFacturesArg.lTypeImprEcheances)
                {
                    case 1:
                        {
                            strImprFacturesArg.strDatasCalcFacture.szDateEcheance = "voir l'échéancier";
                            break;
                        }
                    case 0:
                        {
                            strImprFacturesArg.strDatasCalcFacture.szDateEcheance = "voir ci-dessous";
                            break;
                        }
                    case 2:
                        {
                            strImprFacturesArg.strDatasCalcFacture.szDateEcheance = ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFac.vFacDateEcheance);
                            break;
                        }
                }
                // The footer texts are derived once here and reused by the PS row;
                // szConditionReglement depends on the HT total computed earlier.
                strImprFacturesArg.strDatasCalcFacture.szModeTVACourt = szRenvModeTVA(ref strImprFacturesArg);
                strImprFacturesArg.strDatasCalcFacture.szModeTVAComplet = "T.V.A. acquittée selon " + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDatasCalcFacture.szModeTVACourt);
                strImprFacturesArg.strDatasCalcFacture.szConditionReglement = szRenvModeReglementWithFacture(ref strImprFacturesArg);
                strImprFacturesArg.strDatasCalcFacture.szPiedFactureFacture = szRenvPiedFacture(ref strImprFacturesArg);
                strImprFacturesArg.strDatasCalcFacture.szCommentaireFacture = szRenvCommentaireFacture(ref strImprFacturesArg);
                strImprFacturesArg.strDatasCalcFacture.szInformationsGeneralesFactureFacture = szRenvInformationsGenerales(ref strImprFacturesArg);
                strImprFacturesArg.strDatasCalcFacture.szRenvErreurFacture = szRenvErreurFacture(ref strImprFacturesArg);
                strImprFacturesArg.strDatasCalcFacture.szRenvFactureAvoirPHF = szRenvFactureAvoirPHF(ref strImprFacturesArg);
                //'Standard
                strImprFacturesArg.strDatasCalcFacture.szMontantTTC = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTC), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                strImprFacturesArg.strDatasCalcFacture.szMontantHT = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantHT), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                strImprFacturesArg.strDatasCalcFacture.szMontantTVA = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTVA), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                // The deposit strings are formatted without lfInverserMontantsFactureAvoir, unlike
                // the total and due strings around them.
                strImprFacturesArg.strDatasCalcFacture.szMontantAcompteHTEUR = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompte), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                strImprFacturesArg.strDatasCalcFacture.szMontantAcompteTTCEUR = ClassesDAO.Library.szMoneyRounded(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompte), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                strImprFacturesArg.strDatasCalcFacture.szMontantDuEUR = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantDu), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                // szMontantDuFRF is the amount due multiplied by the fixed factor 6.55957 and
                // formatted with the local decimal count; column 3 of the PS row applies the same
                // factor to TTC.
                strImprFacturesArg.strDatasCalcFacture.szMontantDuFRF = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantDu * 6.55957), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                //'Devise étrangère
                strImprFacturesArg.strDatasCalcFacture.szMontantTTCEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                // Foreign strings are computed for every invoice; for a local one they format the
                // zero foreign totals left by the reset.
                strImprFacturesArg.strDatasCalcFacture.szMontantHTEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantHTEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                strImprFacturesArg.strDatasCalcFacture.szMontantTVAEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTVAEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                /*total TTC et du en toute lettres * 06/01/2014 afin de controler les erreurs*/
                strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettre = ClassesDAO.Library.szNombreMonetaireVersTexte(strImprFacturesArg.strArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTC, strImprFacturesArg.ParamPaysEntiteImprFact.CodeMonnaieISO, strImprFacturesArg.ParamPaysEntiteImprFact.LibelleMonnaieISO, "", strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.ParamPaysEntiteImprFact.AddPlurielOnCurrencyName);
                /*total Du en toute lettres * 06/01/2014 afin de controler les erreurs*/
                strImprFacturesArg.strDatasCalcFacture.szMontantDuLettre = ClassesDAO.Library.szNombreMonetaireVersTexte(strImprFacturesArg.strArg, strImprFacturesArg.strDatasCalcFacture.lfMontantDu, strImprFacturesArg.ParamPaysEntiteImprFact.CodeMonnaieISO, strImprFacturesArg.ParamPaysEntiteImprFact.LibelleMonnaieISO, "", strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.ParamPaysEntiteImprFact.AddPlurielOnCurrencyName);
                // szTotalTTCLettre and szMontantDuLettre use the amounts as computed, while the
                // 'Inverse' versions below pass them through lfInverserMontantsFactureAvoir. The
                // foreign words use the labels from RensDatasDeviseEtrangere and are produced only
                // for foreign invoices.
                if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                {
                    /*Montant du en toute lettre Devise EtrangèreetTaux de conversion*/
                    strImprFacturesArg.strDatasCalcFacture.szMontantDuEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantDuEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                    strImprFacturesArg.strDatasCalcFacture.szMontantAcompteHTEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantHTAcompteEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                    strImprFacturesArg.strDatasCalcFacture.szMontantAcompteTTCEnDeviseEtrangere = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTCAcompteEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                    /*total TTC et du en toute lettres * 06/01/2014 afin de controler les erreurs*/
                    strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettreEnDeviseEtrangere = ClassesDAO.Library.szNombreMonetaireVersTexte(strImprFacturesArg.strArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere, strImprFacturesArg.strDatasCalcFacture.szCodeDeviseEtrangere, strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangere, strImprFacturesArg.strDatasCalcFacture.szSousUniteDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.ParamPaysEntiteImprFact.AddPlurielOnCurrencyName);
                    strImprFacturesArg.strDatasCalcFacture.szMontantDuLettreEnDeviseEtrangere = ClassesDAO.Library.szNombreMonetaireVersTexte(strImprFacturesArg.strArg, strImprFacturesArg.strDatasCalcFacture.lfMontantDuEnDeviseEtrangere, strImprFacturesArg.strDatasCalcFacture.szCodeDeviseEtrangere, strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangere, strImprFacturesArg.strDatasCalcFacture.szSousUniteDeviseEtrangere, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.ParamPaysEntiteImprFact.AddPlurielOnCurrencyName);
                }
                strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettreInverse = ClassesDAO.Library.szNombreMonetaireVersTexte(strImprFacturesArg.strArg, ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTC), strImprFacturesArg.ParamPaysEntiteImprFact.CodeMonnaieISO, strImprFacturesArg.ParamPaysEntiteImprFact.LibelleMonnaieISO, "", strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.ParamPaysEntiteImprFact.AddPlurielOnCurrencyName);
                strImprFacturesArg.strDatasCalcFacture.szMontantDuLettreInverse = ClassesDAO.Library.szNombreMonetaireVersTexte(strImprFacturesArg.strArg, ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantDu), strImprFacturesArg.ParamPaysEntiteImprFact.CodeMonnaieISO, strImprFacturesArg.ParamPaysEntiteImprFact.LibelleMonnaieISO, "", strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.ParamPaysEntiteImprFact.AddPlurielOnCurrencyName);

                /*Impression sur fichier PS de Rubrique : FIN TOTAL FACTURE*/
                if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                {
                    /*Initialisation des tableaux*/
                    strImprFacturesArg.strImprPS.RazTableauxImprPS();
                    /*Valorisation des tableaux*/
                    strImprFacturesArg.strImprPS.strVarSubstitueePS[1].szContenuVariable = szVarSubConcatTauxTVA;
                    // The VAT text built above reaches the template as the substitution variable
                    // 'lignesTva' rather than as a numbered column.
                    strImprFacturesArg.strImprPS.strVarSubstitueePS[1].szNameVariable = "lignesTva";
                    strImprFacturesArg.strImprPS.szTabArg[1] = strImprFacturesArg.strDatasCalcFacture.szMontantTTC;
                    strImprFacturesArg.strImprPS.szTabArg[2] = strImprFacturesArg.strDatasCalcFacture.szMontantHT;
                    // Column 3 is TTC times 6.55957, and column 4 repeats the TTC string already
                    // in column 1.
                    strImprFacturesArg.strImprPS.szTabArg[3] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTC * 6.55957), true, false, strImprFacturesArg.strDecimalisation.lNbreDecimalesForMonnaie, strImprFacturesArg.szDecimalSeparatorForFact);
                    strImprFacturesArg.strImprPS.szTabArg[4] = strImprFacturesArg.strDatasCalcFacture.szMontantTTC;
                    strImprFacturesArg.strImprPS.szTabArg[5] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szModeTVACourt);
                    strImprFacturesArg.strImprPS.szTabArg[6] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szConditionReglement);
                    strImprFacturesArg.strImprPS.szTabArg[7] = strImprFacturesArg.strDatasCalcFacture.szDateEcheance;
                    strImprFacturesArg.strImprPS.szTabArg[8] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szPiedFactureFacture);
                    strImprFacturesArg.strImprPS.szTabArg[9] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szCommentaireFacture);
                    strImprFacturesArg.strImprPS.szTabArg[10] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szInformationsGeneralesFactureFacture);
                    strImprFacturesArg.strImprPS.szTabArg[11] = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece);
                    strImprFacturesArg.strImprPS.szTabArg[12] = ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacCompteClient);
                    // Column 13 is the fixed letter 'E'. Columns 14, 19, 22 and 32 carry flags
                    // converted to integers by iRenvIntegerWithBoolean.
                    strImprFacturesArg.strImprPS.szTabArg[13] = "E";
                    strImprFacturesArg.strImprPS.szTabArg[14] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAvoir));
                    strImprFacturesArg.strImprPS.szTabArg[15] = Convert.ToString(ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGraFac.viGraImprFactureAvecCorrespondanceFrancs));
                    strImprFacturesArg.strImprPS.szTabArg[16] = strImprFacturesArg.strDatasCalcFacture.szRenvErreurFacture;
                    strImprFacturesArg.strImprPS.szTabArg[17] = strImprFacturesArg.strDatasCalcFacture.szMontantAcompteTTCEUR;
                    strImprFacturesArg.strImprPS.szTabArg[18] = ClassesDAO.Library.szEnleverFinChaineTAB(strImprFacturesArg.strDatasCalcFacture.szLibelleAcompte);
                    strImprFacturesArg.strImprPS.szTabArg[19] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAcompte));
                    strImprFacturesArg.strImprPS.szTabArg[20] = strImprFacturesArg.strDatasCalcFacture.szMontantDuEUR;
                    strImprFacturesArg.strImprPS.szTabArg[21] = strImprFacturesArg.strDatasCalcFacture.szMontantDuFRF;
                    strImprFacturesArg.strImprPS.szTabArg[22] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bMontantEstDuParCabinet));
                    strImprFacturesArg.strImprPS.szTabArg[23] = strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettreInverse;
                    strImprFacturesArg.strImprPS.szTabArg[24] = strImprFacturesArg.strDecimalisation.szLibelleMonnaiePluriel;
                    /*Montant TTC en Devise Etrangère*/
                    if (strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere)
                    {
                        // Columns 25–31 hold foreign figures and labels, or '0' and empty strings
                        // for a local invoice, so every column is set either way.
                        strImprFacturesArg.strImprPS.szTabArg[25] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantTTCEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                        strImprFacturesArg.strImprPS.szTabArg[26] = ClassesDAO.Library.szMoneyRounded(ClassesDAO.ImprFact01.lfInverserMontantsFactureAvoir(ref strImprFacturesArg, strImprFacturesArg.strDatasCalcFacture.lfMontantHTEnDeviseEtrangere), true, false, lRenvNbreDecimalesDeviseEtrangere(ref strImprFacturesArg), strImprFacturesArg.szDecimalSeparatorForFact);
                        strImprFacturesArg.strImprPS.szTabArg[27] = strImprFacturesArg.strDatasCalcFacture.szLibelleDeviseEtrangere;
                        strImprFacturesArg.strImprPS.szTabArg[28] = strImprFacturesArg.strDatasCalcFacture.szCodeDeviseEtrangere;
                        strImprFacturesArg.strImprPS.szTabArg[29] = strImprFacturesArg.strDatasCalcFacture.szTotalTTCLettreEnDeviseEtrangere;
                        strImprFacturesArg.strImprPS.szTabArg[30] = strImprFacturesArg.strDatasCalcFacture.szMontantDuEnDeviseEtrangere;
                        strImprFacturesArg.strImprPS.szTabArg[31] = strImprFacturesArg.strDatasCalcFacture.szMontantAcompteTTCEnDeviseEtrangere;
                    }
                    else
                    {
                        strImprFacturesArg.strImprPS.szTabArg[25] = "0";
                        strImprFacturesArg.strImprPS.szTabArg[26] = "0";
                        strImprFacturesArg.strImprPS.szTabArg[27] = "";
                        strImprFacturesArg.strImprPS.szTabArg[28] = "";
                        strImprFacturesArg.strImprPS.szTabArg[29] = "";
                        strImprFacturesArg.strImprPS.szTabArg[30] = "";
                        strImprFacturesArg.strImprPS.szTabArg[31] = "";
                    }
                    strImprFacturesArg.strImprPS.szTabArg[32] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bAfficherMontantsChiffreDeviseEtrangere));
                    /*Nouveau paramètre sur le tableau des paramètres comptablea*/
                    if (!ClassesDAO.ParametreGI03.bRechBooleanParameterWithJalterio(ConstantsTypes.Enums.EnumJalterioCodeParametre.FactureAfficherMontantTTCLettrePiedFacture, EnumCloseDatabase.Yes))
                    {
                        // Column 33 is the foreign-currency flag when the global 'TTC in words in
                        // footer' parameter is on, and 0 when it is off.
                        strImprFacturesArg.strImprPS.szTabArg[33] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(false));
                    }
                    else
                    {
                        strImprFacturesArg.strImprPS.szTabArg[33] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(strImprFacturesArg.strDatasCalcFacture.bDeviseEtrangere));
                    }
                    strImprFacturesArg.strImprPS.szTabArg[34] = Convert.ToString(ClassesDAO.Library.iRenvIntegerWithBoolean(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacAcompte)));

                    strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    // 'facture.tot' is the totals template that receives the whole set of columns
                    // filled above.
                    strImprFacturesArg.strImprPS.szFileNamePSOrigine = "facture.tot";
                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                }
                /*Impression Echeancier*/
                strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.Initialize(true);
                // The schedule structure is reset and lTypeImprEcheances recomputed before the two
                // switches below. The reduced schedule (type 0) is printed in the first switch,
                // before the annex; the full schedule (type 1) is printed in the second, after the
                // annex.
                ClassesDAO.ImprFact01.RechImprimerEcheancierFactureOnOnePageDifferencie(ref strImprFacturesArg);
                switch (strImprFacturesArg.lTypeImprEcheances)
                {
                    case 1:
                        {
                            /*impression table echéancier avec les autres RIB de la boite*/
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bEcheancierReduit = false;
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bExisteEcheancier = true;
                            break;
                        }
                    case 0:
                        {
                            /*impression échéancier reduit avec toutes les lignes et date fin de mois*/
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bEcheancierReduit = true;
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bExisteEcheancier = true;
                            /*Impréssion échéancier reduit*/
                            if (!ClassesDAO.ImprFact03.imprimerEcheancierPiedFacture(ref strImprFacturesArg, enumEndPrgExceptionArg))
                            {
                                return false;
                            }
                            break;
                        }
                    case 2:
                        {
                            /*pas d'impression d'échéancier mais si mode de règlement prélèvement alors impréssion info bancaires*/
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bEcheancierReduit = false;
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bExisteEcheancier = false;
                            // Type 2 prints no schedule, but bank details are still printed when
                            // the invoice is state H or is paid by mode P.
                            if (strImprFacturesArg.strDatasCalcFacture.bPrelevementHorsFacture || ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacModeReglement) == "P")
                            {
                                ClassesDAO.ImprFact03.ImprimerInformationBancairesIBANOnFilePSFacture(ref strImprFacturesArg);
                            }
                            break;
                        }
                }
                /*Impression annexe*/
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacImprAnnexeRARAFO))
                {
                    // The annex is printed between the two schedule switches when the invoice's
                    // annex flag is set.
                    if (!ClassesDAO.ImprFact03.imprimerAnnexeFactureSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                    {
                        return false;
                    }
                }
                /*Impression échéancier*/
                switch (strImprFacturesArg.lTypeImprEcheances)
                {
                    case 1:
                        {
                            /*impression table echéancier avec les autres RIB de la boite*/
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bEcheancierReduit = false;
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bExisteEcheancier = true;
                            // The full schedule for type 1 is printed after the annex; types 0 and
                            // 2 only repeat the flags already set in the first switch.
                            if (!ClassesDAO.ImprFact03.imprimerEcheancierFactureSql(ref strImprFacturesArg, enumEndPrgExceptionArg))
                            {
                                return false;
                            }
                            break;
                        }
                    case 0:
                        {
                            /*impression échéancier reduit avec toutes les lignes et date fin de mois*/
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bEcheancierReduit = true;
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bExisteEcheancier = true;
                            break;
                        }
                    case 2:
                        {
                            /*pas d'impression d'échéancier mais si mode de règlement prélèvement alors impréssion info bancaires*/
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bEcheancierReduit = false;
                            strImprFacturesArg.strDatasCalcFacture.strEcheancierReduit.bExisteEcheancier = false;
                            break;
                        }
                }
                /*Enreg Rubrique en cours pour la fin facture*/
                if (ClassesDAO.ImprFact01.bTraitementImprimerFacturesOnFilePS(ref strImprFacturesArg))
                {
                    /*Initialisation des tableaux*/
                    strImprFacturesArg.strImprPS.RazTableauxImprPS();
                    strImprFacturesArg.strImprPS.szPathPSOrigine = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CoalaIni.szPathLocalGlobalPrintPS()) + "gestion2";
                    // 'finTotalFacture' is written with empty columns as the closing section of
                    // the invoice's totals.
                    strImprFacturesArg.strImprPS.szFileNamePSOrigine = "finTotalFacture";
                    ClassesDAO.ImprFact01.EcrireFichierPSTransforme(ref strImprFacturesArg.strImprPS);
                }
                return true;
            }
            catch (Exception exceptionE)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exceptionE, "imprimerTotalFactureSql", "", EnumWithArgLineCmde.No, enumEndPrgExceptionArg, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog);
                return false;
            }
        }
    }
}
