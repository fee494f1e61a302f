/*
 * Checks, confirms and saves edits to a single invoice line shown in a grid. Each line arrives as
 * a StruOneLineLigFact holding Old/New pairs of its fields. Results go into the strModifyFacture
 * part of the shared StruRecondMission: validation records which zone failed in lNoZoneInError,
 * and the confirmation methods set bModifMontant, bModifCateg, bSupprAcomptes and bSupprAnnexe for
 * later steps to act on. Several methods reload invoice data through Factures01 before reading
 * strModifyFacture. Each database lookup here opens the BaseGI connection and closes it again
 * right after.
 */
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Others;
using BillingDAO.Tables;
using CalneLia.BillingCore.Database;

namespace BillingDAO.Factures
{
    public partial class Factures02
    {
        /// <summary>
        /// Reports whether any field of the line differs between its Old and New value. Before
        /// comparing, strings go through szNullVide, amounts through lfNullZero, integers through
        /// lNullZero, and dates through iCompDateNull, where a non-zero result means they differ.
        /// The result stays true once set. Category, comment, mission, amounts, VAT rate, account,
        /// analytic section, order, statistic code, rank, group, record links, comment GUID and
        /// both dates are all checked.
        /// </summary>
        private bool bLigneModifieeForLstLigneFactDataGrid(ref StruOneLineLigFact strOneLineLigFactArg)
        {
            bool functionReturnValue = false;
            // The operator is a non-short-circuit &, so both sides run on every test. Once the
            // flag is true, the remaining comparisons still call the normalizers, but they can no
            // longer change the result.
            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeCategorieOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeCategorieNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeCommentaireOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeCommentaireNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLibelleMissionOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLibelleMissionNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeMillesimeOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeMillesimeNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLibelleLigneOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLibelleLigneNew))
            {
                functionReturnValue = true;
            }

            // Numeric fields use lfNullZero, not szNullVide, so quantity, unit price, total,
            // foreign-currency amount and VAT rate are compared as numbers.
            if (!functionReturnValue & ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfNbreOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfNbreNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixUnitaireOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixUnitaireNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixTotalOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixTotalNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfMontantEnDeviseOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfMontantEnDeviseNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfTauxTVAOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfTauxTVANew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeCompteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeCompteNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeSectionAnalytiqueOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeSectionAnalytiqueNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLibelleSectionAnalytiqueOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew))
            {
                functionReturnValue = true;
            }

            // Order number, rank and the record-number links (Mis, Grp, Caf, Mic, Mim, Cof) are
            // compared after lNullZero.
            if (!functionReturnValue & ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNumeroOrdreOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNumeroOrdreNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeStatistiqueOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeStatistiqueNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlRangOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlRangNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeGroupeFacturationOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeGroupeFacturationNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeMissionOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeMissionNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregMisOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregMisNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregGrpOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregGrpNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregCafOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregCafNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregMicOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregMicNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregMimOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregMimNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlLfaNoEnregCofOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlLfaNoEnregCofNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLfaRefGuidCofOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLfaRefGuidCofNew))
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLibelleCommentaireOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszLibelleCommentaireNew))
            {
                functionReturnValue = true;
            }

            // Due date and payment date cannot be compared with !=, so iCompDateNull takes both
            // values, and any non-zero return counts as a change.
            if (!functionReturnValue & ClassesDAO.CopyLibrary.iCompDateNull(strOneLineLigFactArg.vDateEcheanceOld, strOneLineLigFactArg.vDateEcheanceNew) != 0)
            {
                functionReturnValue = true;
            }

            if (!functionReturnValue & ClassesDAO.CopyLibrary.iCompDateNull(strOneLineLigFactArg.vDateReglementOld, strOneLineLigFactArg.vDateReglementNew) != 0)
            {
                functionReturnValue = true;
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Checks the New values of a line before they are saved, in three steps: mission, then
        /// account and analytic section, then statistic code. Each step runs only if the previous
        /// ones passed, so at most one error message appears and lNoZoneInError holds the code of
        /// the first failing zone: 2 for the mission, 11 or 12 for the section, 14 for the
        /// statistic code. bDialogMessArg is passed to every message call.
        /// </summary>
        private bool bTesterDatasLstLigneFact01(ref StruOneLineLigFact strOneLineLigFactArg, ref StruRecondMission strRecondMissionArg, int lRowIndexArg, bool bDialogMessArg)
        {
            bool functionReturnValue;
            // The validation struct is created here but filled only after the invoice data has
            // been reloaded, because its vMoisRegle comes from strModifyFacture.strFac.
            var struValidationSectAna01 = new StruValidationSectAna(ArgumentsDAO, ClassesDAO);

            // Reload first, so that strFac.vFacDate and the other strModifyFacture values read
            // below are the ones this load provides.
            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);

            // Initialize runs before any field is assigned, so the assignments that follow are the
            // values the section check receives.
            struValidationSectAna01.Initialize();
            struValidationSectAna01.strArg = strRecondMissionArg.strArg;
            struValidationSectAna01.szCodeEntite = strRecondMissionArg.szCodeEntiteFrm;
            struValidationSectAna01.szCodeCompte = strOneLineLigFactArg.vszCodeCompteNew;
            struValidationSectAna01.szCodeSectionAnalytique = strOneLineLigFactArg.vszCodeSectionAnalytiqueNew;
            struValidationSectAna01.szLibelleSectionAnalytique = strOneLineLigFactArg.vszLibelleSectionAnalytiqueNew;
            // The invoice date is what the analytic-section rule is evaluated against, through
            // vMoisRegle.
            struValidationSectAna01.vMoisRegle = strRecondMissionArg.strModifyFacture.strFac.vFacDate;

            functionReturnValue = true;

            // 1.Tester controle saisie 'Numéro de mission'
            if (functionReturnValue)
            {
                // A New mission record number that lNullZero turns into 0 means no mission was
                // chosen on the line.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLigFactArg.vlNoEnregMisNew) == 0)
                {
                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, "Sélectionner la mission.", "Honoraires Pro");
                    functionReturnValue = false;
                    strRecondMissionArg.strModifyFacture.lNoZoneInError = 2;
                }
                else
                {
                    // The connection is opened only on this branch, and it is closed at the end of
                    // the branch whether or not the mission is found.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                    // The key is copied into strMis before the lookup. The lookup receives strMis
                    // together with strMia, strMic and strMim from strModifyFacture.
                    strRecondMissionArg.strModifyFacture.strMis.vlMisNoEnreg = strOneLineLigFactArg.vlNoEnregMisNew;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionsWithMisNoEnreg(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strMis, strRecondMissionArg.strModifyFacture.strMia, strRecondMissionArg.strModifyFacture.strMic, strRecondMissionArg.strModifyFacture.strMim))
                    {
                        string szMess21 = "La mission n'existe plus en base de données.";
                        ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg, szMess21, "Honoraires Pro");
                        functionReturnValue = false;
                        strRecondMissionArg.strModifyFacture.lNoZoneInError = 2;
                    }
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);
                }
            }

            // 4.Tester compte et section analytique
            if (functionReturnValue)
            {
                // Account and section are checked together by Comptes01, which receives the struct
                // by reference.
                var comptes01 = new Comptes01(ArgumentsDAO, ClassesDAO);
                functionReturnValue = comptes01.bTesterSectionAnalytiqueOnRegleFacturation(ref struValidationSectAna01, bDialogMessArg, true);
                if (!functionReturnValue)
                {
                    // The error zone depends on whether the analytic section column is visible: 11
                    // when it is, 12 when it is not.
                    if (strRecondMissionArg.strModifyFacture.bColumnCodeSectAnaVisible)
                    {
                        strRecondMissionArg.strModifyFacture.lNoZoneInError = 11;
                    }
                    else
                    {
                        strRecondMissionArg.strModifyFacture.lNoZoneInError = 12;
                    }
                }
            }

            if (functionReturnValue)
            {
                // The statistic code length check returns the overall result directly. On failure,
                // zone 14 is reported.
                functionReturnValue = ClassesDAO.GestionDatasDevis06.bTesterLenghtCodeStatistiqueForLfaModReg(strOneLineLigFactArg.vszCodeStatistiqueNew, bDialogMessArg);
                if (!functionReturnValue)
                {
                    strRecondMissionArg.strModifyFacture.lNoZoneInError = 14;
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Decides whether the invoice annex must be dropped for this line. A deletion
        /// (bModifLigneFactArg false) always sets bSupprAnnexe. A modification sets it only when
        /// bModifCateg or bModifMontant is true. Otherwise the flag is left as it was;
        /// bTesteConfirmeSupprAnnexe resets it to false beforehand. For example, a modified line
        /// with neither flag set leaves bSupprAnnexe false.
        /// </summary>
        private void SetSupprAnnexeOnFacture(ref StruRecondMission strRecondMissionArg, bool bModifLigneFactArg)
        {
            if (bModifLigneFactArg)
            {
                if (strRecondMissionArg.strModifyFacture.bModifCateg)
                {
                    strRecondMissionArg.strModifyFacture.bSupprAnnexe = true;
                }

                if (strRecondMissionArg.strModifyFacture.bModifMontant)
                {
                    strRecondMissionArg.strModifyFacture.bSupprAnnexe = true;
                    return;
                }
            }
            else
            {
                strRecondMissionArg.strModifyFacture.bSupprAnnexe = true;
            }
        }

        /// <summary>
        /// Counts the lines of the current invoice whose category belongs to the
        /// percentage-category list and whose unit price is non-zero. The method returns whatever
        /// bRechCountEnregInTable returns for this count query.
        /// </summary>
        private bool bRechExistenceCatWithPourcentage(ref StruRecondMission strRecondMissionArg)
        {
            bool functionReturnValue;
            // The count column gets this alias so that bRechCountEnregInTable can read it by name.
            const string szFldCount = "NbreSea001";
            string szCriteria;
            int lNbreEnreg = 0;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

            szCriteria = "Select Count(*) As " + szFldCount;
            szCriteria += " From LignesFactures As Lfa01 ";
            // Lines with no matching CategorieFamille row have a null cafCodeCategorie, and so
            // they fail the In test added below.
            szCriteria += " Left Join CategorieFamille As Caf01 On (Caf01.cafNoEnreg = Lfa01.lfaNoEnregCaf) ";
            szCriteria += " Where Lfa01.lfaNoEnregFac = ";
            // The invoice record number is inserted into the SQL as an integer literal built by
            // szRenvNbreSQLInteger.
            szCriteria += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg, false);
            szCriteria += " And Caf01.cafCodeCategorie In " + ClassesDAO.ModelesBudgets01.szQryWhereInLstSelProdCatWithPourcentage(true);
            // IsNull turns a null unit price into 0, so lines with a null price and lines with a
            // zero price are both excluded.
            szCriteria += " And IsNull(Lfa01.lfaPrixUnitaire, 0) <> 0";
            functionReturnValue = ClassesDAO.RechEnregTables.bRechCountEnregInTable(strRecondMissionArg.strArg, szCriteria, szFldCount, ref lNbreEnreg);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

            return functionReturnValue;
        }

        /// <summary>
        /// Sets bModifMontant when the total price changed, or when the total is the same and
        /// non-zero but the VAT rate changed. Otherwise it clears the flag. For example, total 100
        /// to 100 with VAT 20 to 5.5 gives true. Total 0 to 0 with the same VAT change gives false.
        /// </summary>
        private void RechModificationMontantAndTauxTVA(ref StruRecondMission strRecondMissionArg, ref StruOneLineLigFact strOneLineLigFactArg)
        {
            if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixTotalOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixTotalNew))
            {
                strRecondMissionArg.strModifyFacture.bModifMontant = true;
            }
            else
            {
                // A VAT change counts only when the unchanged total is non-zero. Both sides of &
                // are evaluated.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixTotalNew) != 0 & ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfTauxTVAOld) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfTauxTVANew))
                {
                    strRecondMissionArg.strModifyFacture.bModifMontant = true;
                }
                else
                {
                    strRecondMissionArg.strModifyFacture.bModifMontant = false;
                }
            }
        }

        /// <summary>
        /// Asks whether the deposits assigned to the invoice may be removed when a line is changed
        /// or deleted. Both flags are cleared first. If the invoice has no deposit lines, the
        /// method returns true with bSupprAcomptes false. If it has some, a deletion or a change of
        /// amount or VAT asks the user. Answering No clears bSupprAcomptes and returns false.
        /// </summary>
        private bool bTesteConfirmeSupprAcomptes(ref StruRecondMission strRecondMissionArg, ref StruOneLineLigFact strOneLineLigFactArg, bool bModifLigneFactArg)
        {
            bool functionReturnValue = true;
            string sSuite = "";

            strRecondMissionArg.strModifyFacture.bSupprAcomptes = false;
            // bModifMontant is recomputed below only when deposits exist and the line is being
            // modified. In every other case it stays false from this point.
            strRecondMissionArg.strModifyFacture.bModifMontant = false;

            // 1.Tester existence acomptes pour cette facture
            if (!ClassesDAO.Factures01.bExisteEnregInLigFactAcompteWithStruRecondMission(ref strRecondMissionArg, true))
            {
                strRecondMissionArg.strModifyFacture.bSupprAcomptes = false;
            }
            else
            {
                if (bModifLigneFactArg)
                {
                    // 1.Ligne de facture modifiée
                    RechModificationMontantAndTauxTVA(ref strRecondMissionArg, ref strOneLineLigFactArg);
                    if (strRecondMissionArg.strModifyFacture.bModifMontant)
                    {
                        strRecondMissionArg.strModifyFacture.bSupprAcomptes = true;
                        // sSuite holds the first part of the question; the common ending is
                        // appended further down.
                        sSuite = "Si vous modifiez le montant HT ou le taux de TVA de";
                    }
                }
                else
                {
                    // 2.Ligne de facture supprimée
                    strRecondMissionArg.strModifyFacture.bSupprAcomptes = true;
                    sSuite = "Si vous supprimez";
                }

                // 2.Modifier ou supprimer les acomptes pour cette facture
                if (strRecondMissionArg.strModifyFacture.bSupprAcomptes)
                {
                    sSuite += " cette ligne de facture, cela supprimera également les acomptes";
                    sSuite += " affectés à cette facture. Confirmez-vous cette suppression ?";
                    // The dialog defaults to No, so a quick confirmation does not remove the
                    // deposits.
                    if (!ClassesDAO.Library.bDialogMess(true, sSuite, "Honoraires Pro", EnumDefaultButtonMsgBoxYesNo.No))
                    {
                        strRecondMissionArg.strModifyFacture.bSupprAcomptes = false;
                        functionReturnValue = false;
                    }
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Checks whether editing or deleting the line will cause the invoice annex to be removed,
        /// and asks the user to confirm. The five flags are reset first. For a modification,
        /// bExistCatWithPourcentage, bModifPuCORCRF and bModifMontant are then computed. The annex
        /// logic runs only when viLfaGenerFactu is set on the line. The method returns false if the
        /// user declines any dialog.
        /// </summary>
        private bool bTesteConfirmeSupprAnnexe(ref StruRecondMission strRecondMissionArg, ref StruOneLineLigFact strOneLineLigFactArg, bool bModifLigneFactArg, bool bDialogMessArg)
        {
            bool functionReturnValue = true;
            string sSuite;
            string sBegin;
            string sMessage;
            string sEnd;

            strRecondMissionArg.strModifyFacture.bModifCateg = false;
            strRecondMissionArg.strModifyFacture.bSupprAnnexe = false;
            strRecondMissionArg.strModifyFacture.bModifMontant = false;
            strRecondMissionArg.strModifyFacture.bModifPuCORCRF = false;
            strRecondMissionArg.strModifyFacture.bExistCatWithPourcentage = false;
            if (bModifLigneFactArg)
            {
                // This count query runs for every modification, whether or not the annex logic
                // further down applies.
                strRecondMissionArg.strModifyFacture.bExistCatWithPourcentage = bRechExistenceCatWithPourcentage(ref strRecondMissionArg);
                // bModifPuCORCRF is set only when the unit price changed and the new category
                // follows a percentage billing rule. The category tested is the one in
                // strRecondMissionArg's own line copy, not the one in strOneLineLigFactArg.
                if (ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixUnitaireNew) != ClassesDAO.CopyLibrary.lfNullZero(strOneLineLigFactArg.vlfPrixUnitaireOld))
                {
                    if (ClassesDAO.Missions03.bCategorieRegleFacturationPourcentage(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew))
                    {
                        strRecondMissionArg.strModifyFacture.bModifPuCORCRF = true;
                    }
                }

                // bModifMontant is recomputed here because it was cleared above.
                // SetSupprAnnexeOnFacture and the dialogs below both depend on it.
                RechModificationMontantAndTauxTVA(ref strRecondMissionArg, ref strOneLineLigFactArg);
            }

            // 1.Si existence annexe
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strOneLineLigFactArg.viLfaGenerFactu))
            {
                // sMessage is the common middle of the question. sBegin, sSuite and sEnd wrap it
                // differently for a modification and for a deletion.
                sMessage = "cette ligne de facture, vous ne pourrez plus éditer l'annexe de la facture. ";
                sMessage += "Pour éditer l'annexe de cette facture, vous devrez repréparer la facture modifiée.\r\n";
                sMessage += "Confirmez-vous ";
                if (bModifLigneFactArg)
                {
                    sBegin = "Si vous modifiez ";
                    sSuite = " de ";
                    sEnd = "la modification ";
                    // Si modif catégorie
                    if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeCategorieOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLigFactArg.vszCodeCategorieNew))
                    {
                        strRecondMissionArg.strModifyFacture.bModifCateg = true;
                    }
                    else
                    {
                        strRecondMissionArg.strModifyFacture.bModifCateg = false;
                    }
                }
                else
                {
                    sBegin = "Si vous supprimez ";
                    sSuite = "";
                    sEnd = "la suppression ?";
                }

                // The choice is made on the Old category. A null category becomes "" and falls
                // into the default case. The eight listed codes go through
                // SetSupprAnnexeOnFacture, and any other code clears bSupprAnnexe.
                switch (strOneLineLigFactArg.vszCodeCategorieOld ?? "")
                {
                    case "RABU":// Remise Budget
                        SetSupprAnnexeOnFacture(ref strRecondMissionArg, bModifLigneFactArg);
                        break;
                    case "RALI":// Remise Lignes
                        SetSupprAnnexeOnFacture(ref strRecondMissionArg, bModifLigneFactArg);
                        break;
                    case "RAFO":// Remise Forfait
                        SetSupprAnnexeOnFacture(ref strRecondMissionArg, bModifLigneFactArg);
                        break;
                    case "RA":// Remise CORCRF
                        SetSupprAnnexeOnFacture(ref strRecondMissionArg, bModifLigneFactArg);
                        break;
                    case "ACBU":// Acompte Budget
                        SetSupprAnnexeOnFacture(ref strRecondMissionArg, bModifLigneFactArg);
                        break;
                    case "ACLI":// Acomptes Lignes
                        SetSupprAnnexeOnFacture(ref strRecondMissionArg, bModifLigneFactArg);
                        break;
                    case "ACFO":// Acomptes Forfait
                        SetSupprAnnexeOnFacture(ref strRecondMissionArg, bModifLigneFactArg);
                        break;
                    case "AC":// Acomptes CORCRF
                        SetSupprAnnexeOnFacture(ref strRecondMissionArg, bModifLigneFactArg);
                        break;
                    default:
                        strRecondMissionArg.strModifyFacture.bSupprAnnexe = false;
                        break;
                }

                // 2.Si une annexe existe, alors on affuche un message à l'utilisateur
                if (strRecondMissionArg.strModifyFacture.bSupprAnnexe)
                {
                    // The flag survives only if an annex record actually exists for the invoice,
                    // so no question is asked when there is nothing to remove.
                    if (!ClassesDAO.Factures01.bExisteEnregInFactureAnnexeWithStruRecondMission(ref strRecondMissionArg, true))
                    {
                        strRecondMissionArg.strModifyFacture.bSupprAnnexe = false;
                    }
                }

                if (strRecondMissionArg.strModifyFacture.bSupprAnnexe)
                {
                    // A modification can show two questions in turn, one for the category and one
                    // for the amount or VAT. The second is still asked when the first was
                    // declined. Accepting the second does not set bSupprAnnexe back to true.
                    if (bModifLigneFactArg)
                    {
                        // Si modif catégorie
                        if (strRecondMissionArg.strModifyFacture.bModifCateg)
                        {
                            // For example, this gives "Si vous modifiez la catégorie de cette
                            // ligne de facture, …Confirmez-vous la modification de la catégorie
                            // ?".
                            string sMess = sBegin + "la catégorie" + sSuite + sMessage + sEnd;
                            sMess += "de la catégorie ?";
                            if (!ClassesDAO.Library.bDialogMess(true, sMess, "Honoraires Pro", EnumDefaultButtonMsgBoxYesNo.No))
                            {
                                strRecondMissionArg.strModifyFacture.bSupprAnnexe = false;
                                functionReturnValue = false;
                            }
                        }

                        if (strRecondMissionArg.strModifyFacture.bModifMontant)
                        {
                            string sMess = sBegin + "le montant HT ou le taux de TVA" + sSuite + sMessage + sEnd;
                            sMess += "du montant ou du taux de TVA ?";
                            if (!ClassesDAO.Library.bDialogMess(true, sMess, "Honoraires Pro", EnumDefaultButtonMsgBoxYesNo.No))
                            {
                                strRecondMissionArg.strModifyFacture.bSupprAnnexe = false;
                                functionReturnValue = false;
                            }
                        }
                    }
                    else
                    {
                        // For a deletion, sSuite is empty, so the text reads "Si vous supprimez
                        // cette ligne de facture, … Confirmez-vous la suppression ?".
                        string sMess = sBegin + sSuite + sMessage + sEnd;
                        if (!ClassesDAO.Library.bDialogMess(true, sMess, "Honoraires Pro", EnumDefaultButtonMsgBoxYesNo.No))
                        {
                            strRecondMissionArg.strModifyFacture.bSupprAnnexe = false;
                            functionReturnValue = false;
                        }
                    }
                }
            }

            return functionReturnValue;
        }



        /// <summary>
        /// Saves or removes the comment of the line held in strModifyFacture.strOneLineLigFact, and
        /// exactly one of the two branches runs. Non-empty comment text is written through
        /// UpdateCommentaireLigneFacture, and the record number and GUID it returns are copied back
        /// into the line. Empty text deletes the comment and clears the four comment fields of the
        /// line.
        /// </summary>
        private void EnregCommentaireOneLineForLstLigneFact(ref StruRecondMission strRecondMissionArg, int lRowIndexArg)
        {
            var structTableCommentaire01 = new TableCommentaireFacture();
            var structTableCommentaire02 = new TableCommentaireFacture();
            bool bUpdateCommentaire = false;
            bool bDeleteCommentaire;

            bDeleteCommentaire = false;
            if (ClassesDAO.CopyLibrary.szNullVide(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleCommentaireNew) != "")
            {
                bUpdateCommentaire = true;
            }
            else
            {
                bDeleteCommentaire = true;
            }

            if (bUpdateCommentaire)
            {
                structTableCommentaire01.vszCofCodeCommentaire = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCommentaireNew;
                structTableCommentaire01.vszCofLibelleCommentaire = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleCommentaireNew;
                // The current comment record number and GUID are passed in, and
                // UpdateCommentaireLigneFacture receives them through the first struct.
                structTableCommentaire01.vlCofNoEnreg = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlLfaNoEnregCofNew;
                structTableCommentaire01.vszCofGuid = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLfaRefGuidCofNew;
                ClassesDAO.Factures01.UpdateCommentaireLigneFacture(strRecondMissionArg.strArg, ref structTableCommentaire01, ref structTableCommentaire02, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa, ConstantsTypes.EnumLfiOrLfa.lfa);
                // The stored record number and GUID come back in the second struct. Copying them
                // into the line lets later saves refer to the same comment record.
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlLfaNoEnregCofNew = structTableCommentaire02.vlCofNoEnreg;
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLfaRefGuidCofNew = structTableCommentaire02.vszCofGuid;
            }

            if (bDeleteCommentaire)
            {
                // The delete call uses vlLfaNoEnregCofNew, so it must run before that field is set
                // to null on the next line.
                ClassesDAO.Factures01.DeleteCommentaireLigneFacture(strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlLfaNoEnregCofNew, ConstantsTypes.EnumLfiOrLfa.lfa);
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlLfaNoEnregCofNew = null;
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLfaRefGuidCofNew = null;
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleCommentaireNew = null;
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCommentaireNew = null;
            }

        }

        /// <summary>
        /// Checks or adjusts the VAT rate of the current line according to the invoice type. For a
        /// deposit invoice, the line total must be above zero and its VAT rate must not already be
        /// used on another line of the invoice; only this branch can return false. For other
        /// invoices, the rate is cleared when the invoice state is "H". When the rate is zero and
        /// the state is not "H", the entity's normal rate is filled in.
        /// </summary>
        private bool bTesteTauxTVAForPHFOnLstLigneFact(ref StruRecondMission strRecondMissionArg, bool bDialogBoxMessErrArg, bool bOpenCloseDatabaseArg)
        {
            bool functionReturnValue;
            string szQryWhereInLstSelNoLineTPO = string.Empty;
            string szMess01;

            functionReturnValue = true;
            szQryWhereInLstSelNoLineTPO = "";

            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);

            // 1.Si facture acompte
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte))
            {
                // a.Si montant est inférieur ou égal à zéro
                const string szMess = "La facture est un acompte. ";
                // lfNullZero makes a null total count as 0, so a null total is also rejected.
                if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew) <= 0)
                {
                    szMess01 = szMess + "Le montant de la ligne de facture doit être supérieur à zéro.";
                    ClassesDAO.CopyLibrary.DialogMess(bDialogBoxMessErrArg, szMess01, "Honoraires Pro");
                    functionReturnValue = false;
                }

                // b.Si la ligne en cours à déjà un taux de tva dans les lignes de facture
                if (functionReturnValue)
                {
                    // RechInLignesFactures fills szQryWhereInLstSelNoLineTPO by reference for the
                    // current line record number. The VAT check on the next line then uses that
                    // string with the invoice number and the line's New rate.
                    ClassesDAO.Factures01.RechInLignesFactures(ref strRecondMissionArg, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa, ref szQryWhereInLstSelNoLineTPO, bOpenCloseDatabaseArg);
                    if (ClassesDAO.Factures01.bExisteTauxTVAInLignesFacturesWithStruRecondMission(ref strRecondMissionArg.strArg, strRecondMissionArg.strModifyFacture.vlNoEnregFacFrm, szQryWhereInLstSelNoLineTPO, strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew, bOpenCloseDatabaseArg))
                    {
                        szMess01 = szMess + "Le taux de TVA de la ligne courante a déjà été affecté à une autre ligne de facture.";
                        ClassesDAO.CopyLibrary.DialogMess(bDialogBoxMessErrArg, szMess01, "Honoraires Pro");
                        functionReturnValue = false;
                    }
                }
            }
            else
            {
                if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew) != 0)
                {
                    // For example, a rate of 20 on an invoice in state "H" is replaced by null
                    // after the reload.
                    if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H")
                    {
                        // The reload runs before the assignment, so the value written on the next
                        // line is the one that remains.
                        ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
                        strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew = null;
                    }
                }
                else
                {
                    if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat != "H")
                    {
                        if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew) == 0)
                        {
                            ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
                            // A zero or null rate on an invoice not in state "H" takes the
                            // entity's vlfHdoTauxTVANormal.
                            strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew = strRecondMissionArg.strHdoEntite.vlfHdoTauxTVANormal;
                        }
                    }
                }
            }

            return functionReturnValue;
        }

        /// <summary>
        /// Returns the number of decimals of the invoice's foreign currency, and keeps the value in
        /// vlRenvNbreDecimalesDeviseEtrangere. The value is computed only while that field is null.
        /// Later calls read the stored value without touching the database. lNullZero is applied to
        /// the stored value to produce the result.
        /// </summary>
        public int GetNbreDecimalesDeviseEtrangereFromStruRecondMission(ref StruRecondMission strRecondMissionArg, bool bOpenCloseDatabaseArg)
        {
            int functionReturnValue;

            if (ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strModifyFacture.vlRenvNbreDecimalesDeviseEtrangere))
            {
                // The currency data is loaded into strModifyFacture.strDmo first, because Devise01
                // reads it together with strDecimalisation.
                ClassesDAO.Factures01.LoadDatasDeviseMonnaieWithStruRecondMission(ref strRecondMissionArg, bOpenCloseDatabaseArg);
                var Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
                strRecondMissionArg.strModifyFacture.vlRenvNbreDecimalesDeviseEtrangere = Devise01.lRenvNbreDecimalesDeviseEtrangereFromDmo(strRecondMissionArg.strDecimalisation, strRecondMissionArg.strModifyFacture.strDmo);
            }

            functionReturnValue = ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.vlRenvNbreDecimalesDeviseEtrangere);

            return functionReturnValue;
        }
    }
}
