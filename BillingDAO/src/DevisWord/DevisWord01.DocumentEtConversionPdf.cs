/*
 * Fills a Word quote-presentation document from database records and converts it to PDF, with one
 * StruDatasDevisWord record passed by reference through every method.
 * RechDatasEnteteForDocumentPresentationWord loads the records the document needs, starting from
 * the DevisDateLM record, and then calls RechConverterToPdfForDevisPresentation.
 * AddDatasToDocWordXmlPresentationDevis copies the template to the output .doc path, opens it
 * through Open XML and fills it section by section. ConvertDocWordToPdfPresentationDevis hands the
 * .doc to ABCPdf, Microsoft Word or PDFCreator and then deletes it. Each step is gated on
 * strErrConvertPdf.bOk, and each method sends its own exceptions to EcrireLigneInErreursDevisLMLog
 * instead of rethrowing them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using BillingDAO.Libraries;
using BillingDAO;
using BillingDAO.ConstantsTypes;
using CalneLia.BillingCore.Database;
using Microsoft.VisualBasic.CompilerServices;

namespace BillingDAO.DevisWord
{
    public partial class DevisWord01
    {
        /// <summary>
        /// Writes the work-split section of the open document. Each block is added through
        /// AddDatasRepartTrvxToDocWordPresentationDevisOneElement with a key name and a side code:
        /// 1 goes with every COMPTABLE_AGCn key and 2 with every COMPTABLE_CLn key. The fourth
        /// argument is false in every call here.
        /// </summary>
        private void AddDatasRepartTrvxToDocWordPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Every call below re-tests strErrConvertPdf.bOk, which the logger receives by
            // reference. A failure recorded while one element is added therefore skips all the
            // elements after it.
            try
            {
                // REPARTITION DES TRAVAUX
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Exactly one of the first two blocks is written: AGC1 when
                    // bRechCritereQualitatTVASupDevisPM returns true, otherwise CL1. Because that
                    // function takes the record by reference, it can change the record before the
                    // later tests read it.
                    if (bRechCritereQualitatTVASupDevisPM(ref strDatasDevisWordArg))
                    {
                        // First block when the criterion holds, using side code 1.
                        AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_AGC1", 1, false);
                    }
                    else
                    {
                        // First block when the criterion fails, using side code 2.
                        AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_CL1", 2, false);
                    }
                }

                // Si le devis a une valeur : ventes
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteCabinet) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_AGC2", 1, false);
                // For sales, purchases, overheads, bank and cash, a block is written only for a
                // side whose total is non-zero after lfNullZero. The two sides are tested on their
                // own. For example, a cabinet sales total of 12 and a client sales total of 0 adds
                // COMPTABLE_AGC2 and skips COMPTABLE_CL2.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalVenteClient) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_CL2", 2, false);

                // Si le devis a une valeur : achats
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatCabinet) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_AGC3", 1, false);
                // Purchases follow the same rule: AGC3 is written for a non-zero cabinet total and
                // CL3 for a non-zero client total.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalAchatClient) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_CL3", 2, false);

                // Si le devis a une valeur : frais generaux
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalFraisGenerauxCabinet) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_AGC4", 1, false);
                // Overheads follow the same rule with AGC4 and CL4.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalFraisGenerauxClient) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_CL4", 2, false);

                // Si le devis a une valeur : banque
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBanqueCabinet) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_AGC5", 1, false);
                // Bank follows the same rule with AGC5 and CL5.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalBanqueClient) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_CL5", 2, false);

                // Si le devis a une valeur : caisse
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalCaisseCabinet) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_AGC6", 1, false);
                // Cash follows the same rule with AGC6 and CL6. This pair is the last one that
                // depends on a total.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && ClassesDAO.CopyLibrary.lfNullZero(strDatasDevisWordArg.strDatasForDevisPM.vlfNbreTotalCaisseClient) != 0d)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_CL6", 2, false);

                // AGC7 depends on a flag, not on a total. The flag is set during the record
                // lookups by RechProduitTypeProduitForDevisPM, so those lookups must run before
                // this method. No client-side counterpart is written.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk && strDatasDevisWordArg.strDatasForDevisPM.bTypeProduitForNamLiasseFiscale)
                    AddDatasRepartTrvxToDocWordPresentationDevisOneElement(ref strDatasDevisWordArg, "COMPTABLE_AGC7", 1, false);
            }
            catch (Exception ex)
            {
                // The exception goes to the log together with this method's name. Elements that
                // were already written stay in the document.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasRepartTrvxToDocWordPresentationDevis"), false);
            }
        }


        /// <summary>
        /// Closes the Open XML package held in docXml and clears bOpenedDocumentWord. Clearing the
        /// flag stops OpenDocumentXmlOnStruDatasDevisWord from closing the same package a second
        /// time.
        /// </summary>
        public void CloseDocWordXmlPresentationDevisOneElement(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szMessErr;
            // If Close throws, the next line is skipped, so the flag stays true and the error is
            // logged.
            try
            {
                strDatasDevisWordArg.docXml.Close();
                strDatasDevisWordArg.bOpenedDocumentWord = false;
            }
            catch (Exception ex)
            {
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "CloseDocWordXmlPresentationDevisOneElement");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
            }
        }

        /// <summary>
        /// Opens the presentation .doc for editing and stores the package in docXml. With
        /// bCopyFileArg true, the .doc is first rebuilt as a fresh copy of the .dot template. With
        /// false, the file already on disk is reopened. Any package still flagged as open is closed
        /// first, so one record never holds two handles on the same file.
        /// </summary>
        public void OpenDocumentXmlOnStruDatasDevisWord(ref StruDatasDevisWord strDatasDevisWordArg, bool bCopyFileArg)
        {
            string szPathFileName;
            string szMessErr;
            try
            {
                if (strDatasDevisWordArg.bOpenedDocumentWord)
                {
                    // The package is closed because the file is about to be deleted, overwritten
                    // or reopened. This line does not reset bOpenedDocumentWord; the flag is set
                    // again only when the open below succeeds.
                    strDatasDevisWordArg.docXml.Close();
                }

                if (bCopyFileArg)
                {
                    // Deletes the existing output .doc before copying, so that template content is
                    // not mixed with an earlier run.
                    ClassesDAO.CopyLibraries.DetruireFichierWithTest(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation);
                    // Takes the folder part of the output path and creates it, so the copy does
                    // not fail on a missing directory.
                    szPathFileName = ClassesDAO.CopyLibrary.szExtraitPathWithoutFileName(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation);
                    ClassesDAO.CopyLibraries.CreerRepertoire(szPathFileName);
                    // Copies the .dot template to the .doc path. The enum arguments select a
                    // dialog on failure, no program exit and the local error log. A failed copy is
                    // also written to the quote log.
                    if (!ClassesDAO.CopyLibraries.bCopyFileWithFSO(strDatasDevisWordArg.szPathFileNameDocumentDotDevisPresentation, strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction))
                    {
                        // There is no exception here, so null is passed. The message comes from
                        // szErrorInFunction.
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction, false);
                    }
                }

                // The file is opened only when no error has been recorded, which includes a failed
                // template copy.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The second argument, true, opens the package as editable, which the fill
                    // steps need. A missing or locked file throws here, and the catch below logs
                    // it.
                    strDatasDevisWordArg.docXml = DocumentFormat.OpenXml.Packaging.WordprocessingDocument.Open(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation, true);
                    // This flag lets later calls to this method and
                    // CloseDocWordXmlPresentationDevisOneElement know that docXml holds an open
                    // package.
                    strDatasDevisWordArg.bOpenedDocumentWord = true;
                }
            }
            catch (Exception ex)
            {
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "OpenDocumentXmlOnStruDatasDevisWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
            }
        }

        /// <summary>
        /// Builds the whole document: it opens a fresh copy of the template and then runs each fill
        /// step in a fixed order. Every step is skipped once bOk is false. The work split is
        /// written last. This method does not close or save the package.
        /// </summary>
        private void AddDatasToDocWordXmlPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            // Elements du devis
            string szMessErr;
            try
            {
                // Passing true recopies the template, so each run starts from an empty template
                // instead of a document filled earlier.
                OpenDocumentXmlOnStruDatasDevisWord(ref strDatasDevisWordArg, true);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasEnteteDevisDateLMToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasDevisDateLMToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasDateDuJourToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasAssociesToDocWordPresentationDevis(ref strDatasDevisWordArg, false);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasAssociesToDocWordPresentationDevis(ref strDatasDevisWordArg, false);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasClientsPrincipauxToDocWordPresentationDevis(ref strDatasDevisWordArg, false);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasClientsPrincipauxToDocWordPresentationDevis(ref strDatasDevisWordArg, false);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasEnteteDevisDateLMToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasNomAdresseTelCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasBanqueCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasZonesLibresCabinetToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasNomAdresseTelClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasOthersForClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasBanqueClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasZonesLibresClientToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasDatesDevisToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasCollaboDevisToDocWordPresentationDevis(ref strDatasDevisWordArg);
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasPrestationsMissionToDocWordPresentationDevis(ref strDatasDevisWordArg);
                // The work-split step reads the totals and the flag loaded by
                // RechDatasEnteteForDocumentPresentationWord, so that loading must run before this
                // step.
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                    AddDatasRepartTrvxToDocWordPresentationDevis(ref strDatasDevisWordArg);
            }
            catch (Exception ex)
            {
                // Logged with its own method name. The package may stay open after an error here.
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "AddDatasToDocWordPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
            }
        }

        /// <summary>
        /// Loads every database record the document needs, keyed from the DevisDateLM record chosen
        /// in strFiltrePrcp01, and then calls RechConverterToPdfForDevisPresentation. Missing
        /// DevisDateLM, product-line, client-dossier, entity-dossier and MissionMillesime records
        /// are logged as errors and stop the chain. The other lookups ignore their boolean results,
        /// so a record that is not found does not stop processing.
        /// </summary>
        private void RechDatasEnteteForDocumentPresentationWord(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            try
            {
                // DevisDateLM
                string szMessErr = "";
                // The DevisDateLM record must be loaded first, because every key used later comes
                // from its vlDdlNoEnreg fields.
                strDatasDevisWordArg.strDdl.vlDdlNoEnreg = strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm;
                if (!ClassesDAO.RechEnregTables.bRechEnregTableDevisDateLMWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strDdl))
                {
                    // The message ends with the record number that was searched for. lNullZero
                    // turns it into a number before it is converted to text.
                    szMessErr = "Enregistrement dans DevisDateLM introuvable " + Conversions.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strFiltrePrcp01.strFiltreDevisLM.vlNoEnregDdlFrm));
                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
                }

                // Produits filiere
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The product lookup fills three structures at once: strPrdFiliereNam,
                    // strPteFiliereNam and strPraFiliereNam.
                    strDatasDevisWordArg.strPrdFiliereNam.vlPrdNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregPrdFiliereNam;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strPrdFiliereNam, strDatasDevisWordArg.strPteFiliereNam, strDatasDevisWordArg.strPraFiliereNam))
                    {
                        szMessErr = "Enregistrement dans Produits (FILIERENAM) introuvable " + Conversions.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strDdl.vlDdlNoEnregPrdFiliereNam));
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
                    }
                }

                // Dossiers (client)
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The client dossier is required. Its vszDosFormeJuridique and vszDosApe are
                    // read later for the legal-form and NAF lookups.
                    strDatasDevisWordArg.strTablesMission.strDosDossier.vlDosNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregDosDossier;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strTablesMission.strDosDossier))
                    {
                        szMessErr = "Enregistrement dans Dossiers (client) introuvable " + Conversions.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strDdl.vlDdlNoEnregDosDossier));
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
                    }
                }

                // Dossiers (entite)
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // The entity dossier is loaded into a separate structure in the same way. It
                    // feeds the entity-side legal-form and NAF lookups.
                    strDatasDevisWordArg.strTablesMission.strDosEntite.vlDosNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregDosEntite;
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strTablesMission.strDosEntite))
                    {
                        szMessErr = "Enregistrement dans Dossiers (entité) introuvable " + Conversions.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strDdl.vlDdlNoEnregDosEntite));
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
                    }
                }

                // CategorieComptable
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    strDatasDevisWordArg.strCac.vlCacNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregCac;
                    // The boolean result is ignored, so a missing accounting category is not an
                    // error.
                    ClassesDAO.RechEnregTables.bRechEnregTableCategorieComptableWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strCac);
                }

                // MissionMillesime
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    strDatasDevisWordArg.strTablesMission.strMim.vlMimNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregMim;
                    // MissionMillesime is the last required record. Everything after it runs only
                    // if all the required lookups succeeded.
                    if (!ClassesDAO.RechEnregTables.bRechEnregTableMissionMillesimeWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strTablesMission.strMim))
                    {
                        szMessErr = "Enregistrement dans MissionMillesime introuvable " + Conversions.ToString(ClassesDAO.CopyLibrary.lNullZero(strDatasDevisWordArg.strDdl.vlDdlNoEnregMim));
                        ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
                    }
                }
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Sets the flag that decides whether
                    // AddDatasRepartTrvxToDocWordPresentationDevis writes COMPTABLE_AGC7.
                    RechProduitTypeProduitForDevisPM(ref strDatasDevisWordArg); // bTypeProduitForNamLiasseFiscale
                    // Both calls take the record by reference. Neither is followed by a bOk test
                    // inside this block, so the lookups below still run after them.
                    RechSommeMouvementFacturesDevisPM(ref strDatasDevisWordArg);
                    RechNbreBulletinsSalairesDevisPM(ref strDatasDevisWordArg);

                    // Ce n'est pas une erreur s'il n'a pas été trouvé
                    ClassesDAO.DossiersCoala01.RechEnregInTablesForEntiteWithStruTableMissions(strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strTablesMission, strDatasDevisWordArg.strDdl.vlDdlNoEnregDosEntite);
                    // Both calls receive strTablesMission by reference, together with the entity
                    // and dossier record numbers from DevisDateLM.
                    ClassesDAO.DossiersCoala01.RechEnregInTablesForDossierWithStruTableMissions(strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strTablesMission, strDatasDevisWordArg.strDdl.vlDdlNoEnregDosDossier);

                    // Periodicite
                    strDatasDevisWordArg.strMbu.vlMbuNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregMbu;
                    // The periodicity lookup is optional, and its result is ignored.
                    ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strMbu);

                    // CategorieFamille
                    strDatasDevisWordArg.strCafDdl.vlCafNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregCaf;
                    // The DevisDateLM category family goes into strCafDdl. This keeps strCaf free
                    // for the FORME_JURIDIQUE lookup below.
                    ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strCafDdl);

                    // Produits : mode de reglement
                    strDatasDevisWordArg.strPrdModeRegltNam.vlPrdNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregPrdModeRegltNam;
                    // Payment-mode product: an optional lookup that fills the Prd, Pte and Pra
                    // structures.
                    ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strPrdModeRegltNam, strDatasDevisWordArg.strPteModeRegltNam, strDatasDevisWordArg.strPraModeRegltNam);

                    // Produits : Logiciel gest cptable(src)
                    strDatasDevisWordArg.strPrdLogicielNam.vlPrdNoEnreg = strDatasDevisWordArg.strDdl.vlDdlNoEnregPrdLogicielNam;
                    // Accounting-software product: an optional lookup that is filled the same way.
                    ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithNoEnreg(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strPrdLogicielNam, strDatasDevisWordArg.strPteLogicielNam, strDatasDevisWordArg.strPraLogicielNam);

                    // CategorieFamille : FORME_JURIDIQUE
                    strDatasDevisWordArg.strCaf.vszCafCodeCategorie = "FORME_JURIDIQUE";
                    // Loads the FORME_JURIDIQUE category family first. Its record number is used
                    // on the next lines to limit the legal-form product lookups to that category.
                    ClassesDAO.RechEnregTables.bRechEnregTableCategorieFamilleWithCode(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strCaf);
                    // Produit : PraCodeFormeJuridiqueCoala
                    strDatasDevisWordArg.strPraFormeJuridiqueDossier.vszPraCodeFormeJuridiqueCoala = strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosFormeJuridique;
                    // The product is found from two values: the dossier's legal-form code and the
                    // FORME_JURIDIQUE category number. If the category lookup failed, the number
                    // is whatever strCaf held before.
                    strDatasDevisWordArg.strPrdFormeJuridiqueDossier.vlPrdNoEnregCaf = strDatasDevisWordArg.strCaf.vlCafNoEnreg;
                    ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithPraCodeFormeJuridiqueCoala(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strPrdFormeJuridiqueDossier, strDatasDevisWordArg.strPteFormeJuridiqueDossier, strDatasDevisWordArg.strPraFormeJuridiqueDossier);
                    // Produit : PraCodeFormeJuridiqueCoala
                    strDatasDevisWordArg.strPraFormeJuridiqueEntite.vszPraCodeFormeJuridiqueCoala = strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosFormeJuridique;
                    // Same lookup for the entity dossier, writing into the entity-side structures.
                    strDatasDevisWordArg.strPrdFormeJuridiqueEntite.vlPrdNoEnregCaf = strDatasDevisWordArg.strCaf.vlCafNoEnreg;
                    ClassesDAO.RechEnregTables.bRechEnregTableProduitsWithPraCodeFormeJuridiqueCoala(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strPrdFormeJuridiqueEntite, strDatasDevisWordArg.strPteFormeJuridiqueEntite, strDatasDevisWordArg.strPraFormeJuridiqueEntite);

                    // LibelleNAF : dos_code_naf
                    strDatasDevisWordArg.strLnaDossier.vszLnaCodeNAF = strDatasDevisWordArg.strTablesMission.strDosDossier.vszDosApe;
                    // Finds the NAF label from the client dossier's APE code. A missing label is
                    // not an error.
                    ClassesDAO.RechEnregTables.bRechEnregTableLibelleNAFWithCode(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strLnaDossier);
                    strDatasDevisWordArg.strLnaEntite.vszLnaCodeNAF = strDatasDevisWordArg.strTablesMission.strDosEntite.vszDosApe;
                    // Same NAF lookup for the entity dossier, stored in strLnaEntite.
                    ClassesDAO.RechEnregTables.bRechEnregTableLibelleNAFWithCode(strDatasDevisWordArg.strArg, strDatasDevisWordArg.strLnaEntite);
                }

                // Convert Devis to PDF
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // Runs only when every required record was found.
                    RechConverterToPdfForDevisPresentation(ref strDatasDevisWordArg);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged under this method's name, and the rest of the loading is
                // skipped.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "RechDatasEnteteForDocumentPresentationWord"), false);
            }
        }

        /// <summary>
        /// Converts the presentation .doc to PDF with ABCPdf. PdfConverter.Convert returns the path
        /// of the PDF it produced. If that path is not the target path, the file is copied there.
        /// If the returned path is null or blank, the conversion is logged as failed.
        /// </summary>
        public void ConvertDocWordToPdfPresentationDevisWithABCPdf(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            string szMessErr;
            try
            {
                // Deletes any earlier PDF at the target path first, so a failed conversion cannot
                // leave an older PDF that looks current.
                ClassesDAO.CopyLibraries.DetruireFichier(strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation);

                PdfConverter pdfConverter = new PdfConverter(ArgumentsDAO, ClassesDAO);
                // SaveLicense is called on the new converter before Convert.
                pdfConverter.SaveLicense();

                // Convert writes its own error text into szErreurInConversionPdf through the ref
                // argument. That text is reused below when the returned path is blank.
                string szFileNameDocumentPdfConvert = pdfConverter.Convert(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation, ref strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf);

                // The result is trimmed before the tests, so a path with only surrounding blanks
                // still counts as a valid result.
                szFileNameDocumentPdfConvert = Strings.Trim(szFileNameDocumentPdfConvert);
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szFileNameDocumentPdfConvert)) > 0)
                {
                    // Paths are compared after UCase, so a returned path that differs from the
                    // target only in letter case counts as the same file and is not copied.
                    if (Strings.UCase(szFileNameDocumentPdfConvert) != Strings.UCase(strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation))
                    {
                        // The same copy helper as the template copy. A failure is logged with
                        // szErrorInFunction.
                        if (!ClassesDAO.CopyLibraries.bCopyFileWithFSO(szFileNameDocumentPdfConvert, strDatasDevisWordArg.szPathFileNameDocumentPdfDevisPresentation, EnumEndPrgException.No, EnumAffDialogException.Yes, EnumFileNameLog.LocalBaseErreursLog, strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction))
                        {
                            ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction, false);
                        }
                    }
                }
                else
                {
                    // A blank result with no error text from the converter gets a fixed message
                    // instead. This ensures the logged error is never empty.
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf)) == 0)
                        strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf = "Erreur ABCPdf : PdfConverter.Convert() renvoie une chaine vide";
                    ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(null, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf, false);
                }
            }
            catch (Exception ex)
            {
                szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "ConvertDocWordToPdfPresentationDevisWithABCPdf");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
            }
        }

        /// <summary>
        /// Converts through PDFCreator. The DevisWord03 generator takes the whole record, so the
        /// document to convert is handed over in
        /// szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord, copied from the presentation .doc
        /// path.
        /// </summary>
        public void ConvertDocWordToPdfPresentationDevisWithPDFCreator(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            try
            {
                strDatasDevisWordArg.szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord = strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation;
                // Any error the generator records goes into the same strErrConvertPdf.
                ClassesDAO.DevisWord03.GenererPDFWithPDFCreator(ref strDatasDevisWordArg);
            }
            catch (Exception ex)
            {
                string szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "ConvertDocWordToPdfPresentationDevisWithPDFCreator");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
            }
        }

        /// <summary>
        /// Converts through Microsoft Word. It sets the same shared path field as the PDFCreator
        /// variant and then calls GenererPDFWithMicrosoftWord2010.
        /// </summary>
        public void ConvertDocWordToPdfPresentationDevisWithMicrosoftWord(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            try
            {
                strDatasDevisWordArg.szPathFileNameDocumentDocForPDFCreatorOrMicrosoftWord = strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation;
                // An exception thrown here is logged under this method's name.
                ClassesDAO.DevisWord03.GenererPDFWithMicrosoftWord2010(ref strDatasDevisWordArg);
            }
            catch (Exception ex)
            {
                string szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "ConvertDocWordToPdfPresentationDevisWithMicrosoftWord");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
            }
        }

        /// <summary>
        /// Chooses the converter from szChoixConverterPdf, runs it, and then deletes the Word
        /// document so that only the PDF remains.
        /// </summary>
        private void ConvertDocWordToPdfPresentationDevis(ref StruDatasDevisWord strDatasDevisWordArg)
        {
            try
            {
                if (strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    // A null choice becomes "" and falls to the default branch. The matching is
                    // exact and case-sensitive, so for example "abcpdf" or "pdfcreator" also falls
                    // to the default, which is ABCPdf.
                    switch (strDatasDevisWordArg.szChoixConverterPdf ?? "")
                    {
                        // Explicit choice of ABCPdf.
                        case "ABCPdf":
                            {
                                ConvertDocWordToPdfPresentationDevisWithABCPdf(ref strDatasDevisWordArg);
                                break;
                            }

                        // Conversion through Microsoft Word.
                        case "MicrosoftWord":
                            {
                                ConvertDocWordToPdfPresentationDevisWithMicrosoftWord(ref strDatasDevisWordArg);
                                break;
                            }

                        // Conversion through PDFCreator.
                        case "PDFCreator":
                            {
                                ConvertDocWordToPdfPresentationDevisWithPDFCreator(ref strDatasDevisWordArg);
                                break;
                            }

                        // An empty or unrecognised choice uses ABCPdf.
                        default:
                            {
                                // Si non renseigné l'on met par defaut le choix ABCPdf
                                ConvertDocWordToPdfPresentationDevisWithABCPdf(ref strDatasDevisWordArg);
                                break;
                            }
                    }
                }

                // On supprime le document Word, on ne garde que le devis pdf
                if (ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation) != "")
                {
                    // This runs whatever the value of bOk. The .doc is deleted even when
                    // conversion was skipped or failed, as long as its path is not empty.
                    ClassesDAO.CopyLibraries.DetruireFichier(strDatasDevisWordArg.szPathFileNameDocumentDocDevisPresentation);
                }
            }
            catch (Exception ex)
            {
                // If the conversion throws, the deletion above is skipped and the .doc stays on
                // disk.
                string szMessErr = ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "ConvertDocWordToPdfPresentationDevis");
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", szMessErr, false);
            }
        }

        /// <summary>
        /// At the end of processing, writes one row to the error table when bOk is false. The
        /// ABCPdf conversion message is preferred over szErrorInFunction. If both are empty,
        /// nothing is written.
        /// </summary>
        public void FinTraitementEcrireErreurSystemeInTableErreurDevisMP(ref StruDatasDevisWord strDatasDevisWordArg, bool bOpenCloseDatabaseArg)
        {
            try
            {
                // Nothing is written when the run succeeded.
                if (!strDatasDevisWordArg.strErrConvertPdf.bOk)
                {
                    if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf)) != 0)
                    {
                        // The conversion error text takes priority over szErrorInFunction. The
                        // third argument is true, and bOpenCloseDatabaseArg is passed through
                        // unchanged.
                        AddOneEnregInErreurWithStruDatasDevisWord(ref strDatasDevisWordArg, strDatasDevisWordArg.strErrConvertPdf.szErreurInConversionPdf, true, bOpenCloseDatabaseArg);
                    }
                    else if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction)) != 0)
                    {
                        // szErrorInFunction is used only when there is no conversion error text.
                        AddOneEnregInErreurWithStruDatasDevisWord(ref strDatasDevisWordArg, strDatasDevisWordArg.strErrConvertPdf.szErrorInFunction, true, bOpenCloseDatabaseArg);
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure while writing the error row is itself sent to the quote log under this
                // method's name.
                ClassesDAO.DevisWord02.EcrireLigneInErreursDevisLMLog(ex, ref strDatasDevisWordArg.strArg, ref strDatasDevisWordArg.strErrConvertPdf, "Erreur", ClassesDAO.CopyLibraries.szFormateMessErrForAppWord(ex, "FinTraitementEcrireErreurSystemeInTableErreurDevisMP"), false);
            }
        }
    }
}
