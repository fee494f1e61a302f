/*
 * Imports time-entry lines from XML files found in one or two directories. Each line is written
 * either to the TempProd table of a SQL Server base or to the Production and ProdModif tables of a
 * local Mdb base. LancerRecupFichierXML_TP opens the base, prepares the recordsets and picks the
 * directories, and LireUnRepertoireXML_TP walks their files. For each file, DebutLectureXMLTP, the
 * XML load, ReadFileXmlLinesTP and ApresFinLectureXMLTP run in that order. Each line goes through
 * ReadOneLineInXmlTP, which picks the old or new tag layout from the header version, then routes
 * the line to AddEnregInTempProd or MajBaseGiTempsMdbWithLineXml. The reading methods share one
 * StruXmlReadCmi value that carries the connection, the recordsets, the current line and the
 * counters.
 */
using ADODB;
using CalneLia.BillingCore;
using CalneLia.BillingCore.FileCopier;
using System;
using System.Windows.Forms;
using BillingDAO.LibrariesBdd;
using Database = CalneLia.BillingCore.Database;

namespace BillingDAO.Temps
{
    /// <summary>
    /// Holds no per-run data beyond its two dependencies. Everything that changes during an import
    /// lives in the StruXmlReadCmi built by LancerRecupFichierXML_TP and handed down through every
    /// private method.
    /// </summary>
    public class RecupXmlTP01
    {
        /// <summary>
        /// Shared arguments object. It supplies the file-copy settings, the main-form helpers used
        /// for the title and progress text, and the filter structure read by
        /// LancerRecupFichierXML_TPWithReadXml.
        /// </summary>
        private BillingDAO.Libraries.ArgumentsDAO ArgumentsDAO { get; set; }

        /// <summary>
        /// Entry point to every helper used here: database, XML, string and logging helpers, ini
        /// paths, and companion classes such as RecupXmlTP02. Almost every step calls through it,
        /// so it must be set before any method runs.
        /// </summary>
        private BillingDAO.Libraries.ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Both dependencies are stored as given, with no null check, so a null argument only fails
        /// at the first helper call that uses it.
        /// </summary>
        public RecupXmlTP01(BillingDAO.Libraries.ArgumentsDAO myArgumentsDAO, BillingDAO.Libraries.ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
        }

        /// <summary>
        /// Appends one row to the Production recordset of the Mdb base from the line held in
        /// strPrt, then commits it with Update. A line without an entity code adds nothing. Columns
        /// guarded by a bRechField...Exists flag are written only when LancerRecupFichierXML_TP
        /// found that column in the opened recordset, so an Mdb with an older layout still accepts
        /// the row. Any exception is shown in a dialog with the Mdb path and is not rethrown, so
        /// the loop goes on with the next line.
        /// </summary>
        private void AddOneLigneXmlInGiTempsMdb(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                // szNullVide turns a null code into a string that Len can measure. A line whose
                // entity code is empty or missing skips the whole insert.
                if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeEntite)) > 0)
                {
                    // AddNew opens a pending row on the recordset. Every SetDbValue call below
                    // fills that pending row, and nothing reaches the table until Update at the
                    // end.
                    strXmlReadCmiArg.rcdProdMdb03.AddNew(Type.Missing, Type.Missing);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNomSite", strXmlReadCmiArg.strPrt.vszPrtProNomSite);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCollaboDateHeureXML", strXmlReadCmiArg.strPrt.vszPrtProCollaboDateHeureXML);
                    // The time-base reference is always written as null here, whatever the XML
                    // carried; proNoEnregProTP and proRefLigCollabo below are handled the same
                    // way.
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRefGiTemps", null);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proGuid", strXmlReadCmiArg.strPrt.vszPrtProGuid);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proGuidRefTP", strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proEtatEnCours", strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRepriseAN", strXmlReadCmiArg.strPrt.viPrtProRepriseAN);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proForfaitFD", strXmlReadCmiArg.strPrt.viPrtProForfaitFD);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNonRevalorisable", strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable);

                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proDate", strXmlReadCmiArg.strPrt.vPrtProDate);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeEntite", strXmlReadCmiArg.strPrt.vszPrtProCodeEntite);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeGroupe", strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe);
                    // The decentralised entry code replaces the collaborator code only when the
                    // normal code is blank after trimming and the decentralised one is not. For
                    // example, codes "" and "C12" store "C12", while "C07" and "C12" store "C07".
                    // Old-layout lines set the decentralised code to null, so they always keep
                    // their own code.
                    if (Microsoft.VisualBasic.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo)) == "" && Microsoft.VisualBasic.Strings.Trim(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeCollaboSaisieDecentralisee)) != "")
                    {
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeCollabo", strXmlReadCmiArg.strPrt.vszPrtProCodeCollaboSaisieDecentralisee);
                    }
                    else
                    {
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeCollabo", strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo);
                    }
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeDossier", strXmlReadCmiArg.strPrt.vszPrtProCodeDossier);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeMission", strXmlReadCmiArg.strPrt.vszPrtProCodeMission);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLibelleMission", strXmlReadCmiArg.strPrt.vszPrtProLibelleMission);
                    // Optional column: it is written only when the probe in
                    // LancerRecupFichierXML_TP found it in the Production recordset. The other
                    // bRechField checks below follow the same rule.
                    if (strXmlReadCmiArg.bRechFieldProLibelleProduitExists)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLibelleProduit", strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit);
                    }
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeMillesime", strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLieu", strXmlReadCmiArg.strPrt.vszPrtProLieu);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeCategorie", strXmlReadCmiArg.strPrt.vszPrtProCategorie);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proTypeProduit", strXmlReadCmiArg.strPrt.vszPrtProTypeProduit);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCodeProduit", strXmlReadCmiArg.strPrt.vszPrtProCodeProduit);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLibelle", strXmlReadCmiArg.strPrt.vszPrtProLibelle);
                    if (strXmlReadCmiArg.bRechFieldProCommentaireFacturationExists)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proCommentaireFacturation", strXmlReadCmiArg.strPrt.vszPrtProCommentaireFacturation);
                    }
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNombre", strXmlReadCmiArg.strPrt.vlfPrtProNombre);
                    if (strXmlReadCmiArg.bRechFieldProForfaitActiviteExists)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proForfaitActivite", strXmlReadCmiArg.strPrt.viPrtProForfaitActivite);
                        ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proQuantiteForfaitActivite", strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite);
                    }

                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregProTP", default(int?));
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proPrixRevientTotal", strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal);
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proPrixVenteTotal", strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal);
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proMontantTVA_FM", strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregLfa", strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLigneNonFacturable", strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRefLigCollabo", default(int?));
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLigneFacturee", strXmlReadCmiArg.strPrt.viPrtProLigneFacturee);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRefGuidLfa", strXmlReadCmiArg.strPrt.vszPrtProRefGuidLfa);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRefGuidMis", strXmlReadCmiArg.strPrt.vszPrtProRefGuidMis);
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregMis", strXmlReadCmiArg.strPrt.vlPrtProNoEnregMis);
                    if (strXmlReadCmiArg.bRechFieldProNoEnregTacExists)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregTac", strXmlReadCmiArg.strPrt.vlPrtProNoEnregTac);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRefGuidTac", strXmlReadCmiArg.strPrt.vszPrtProRefGuidTac);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregTag", strXmlReadCmiArg.strPrt.vlPrtProNoEnregTag);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRefGuidTag", strXmlReadCmiArg.strPrt.vszPrtProRefGuidTag);
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregAnp", strXmlReadCmiArg.strPrt.vlPrtProNoEnregAnp);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRefGuidAnp", strXmlReadCmiArg.strPrt.vszPrtProRefGuidAnp);
                    }
                    if (strXmlReadCmiArg.bRechFieldProNoEnregCoaExists)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregCoa", strXmlReadCmiArg.strPrt.vlPrtProNoEnregCoa);
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proRefGuidCoa", strXmlReadCmiArg.strPrt.vszPrtProRefGuidCoa);
                    }
                    if (strXmlReadCmiArg.bRechFieldProDateFacturationUlterieureExists)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proDateFacturationUlterieure", strXmlReadCmiArg.strPrt.vPrtProDateFacturationUlterieure);
                    }
                    if (strXmlReadCmiArg.bRechFieldProLigneAFacturerAnpExists)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLigneAFacturerAnp", strXmlReadCmiArg.strPrt.viPrtProLigneAFacturerAnp);
                    }
                    if (strXmlReadCmiArg.bRechFieldProJustificatifFMExists)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proJustificatifFM", strXmlReadCmiArg.strPrt.viPrtProJustificatifFM);
                    }
                    // proLigneEnvoyee is -2 when the line is not flagged as invoiced or has no
                    // invoice line number; otherwise it takes the invoice line number itself.
                    // LigneFacturee 0 with Lfa 1234 gives -2, LigneFacturee 1 with Lfa 0 gives -2,
                    // and LigneFacturee 1 with Lfa 1234 gives 1234.
                    if (ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.viPrtProLigneFacturee) == 0) 
                    {
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLigneEnvoyee", -2);
                    }
                    else if (ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa) == 0) 
                    {
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLigneEnvoyee", -2);
                    }
                    else
                    {
                        ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdProdMdb03, "proLigneEnvoyee", strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa);
                    }
                    // Update writes the pending row, with every field set above, to the Production
                    // table in one step.
                    strXmlReadCmiArg.rcdProdMdb03.Update(Type.Missing, Type.Missing);
                }
            }
            catch (Exception exc)
            {
                // The Mdb path is passed as context so the error dialog shows which base was being
                // written.
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "AddOneLigneXmlInGiTempsMdb", strXmlReadCmiArg.vszPathNameBddMdbSvr);
            }
        }

        /// <summary>
        /// Applies one XML line to the Mdb base with a delete-then-insert keyed on the line GUID.
        /// It first removes any Production row whose proGuid equals the GUID as received or in its
        /// szEnleverAccoladesOfGUID form, then inserts the line through AddOneLigneXmlInGiTempsMdb.
        /// For actions "D" and "R" it then deletes that row again, together with every row whose
        /// proGuidRefTP points to it. Finally it replaces the ProdModif record for the GUID with a
        /// new one that holds the action.
        /// </summary>
        private void MajBaseGiTempsMdbWithLineXml(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            string szGuidTemp = string.Empty;

            try
            {
                // Every delete below matches both the received GUID and this converted form, so a
                // row stored under either spelling is reached.
                string szOriginalGuid = ClassesDAO.CopyLibrary.szEnleverAccoladesOfGUID(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProGuid));
                // szGuidTemp holds each SQL statement in turn and is the context text of the error
                // dialog, so a failure shows the last statement built.
                szGuidTemp = "Delete From Production";
                szGuidTemp = szGuidTemp + Microsoft.VisualBasic.Strings.Space(1) + "Where" + Microsoft.VisualBasic.Strings.Space(1) + "proGuid = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strPrt.vszPrtProGuid, false);
                szGuidTemp = szGuidTemp + " Or proGuid = " + ClassesDAO.Library.szRenvChaineSQL(szOriginalGuid, false);
                object nRecordAffected;
                // This delete runs before the insert, so importing the same line again replaces
                // its earlier copy instead of adding a second row with the same proGuid.
                strXmlReadCmiArg.cnnMdbXml.Execute(szGuidTemp, out nRecordAffected, -1);

                // The insert always runs, even for "D" or "R" lines; for those the next block
                // removes the row again, so they leave no Production row for this GUID.
                AddOneLigneXmlInGiTempsMdb(strXmlReadCmiArg);
                // Exact comparison: only "D" and "R" trigger removal. Any other action, such as
                // "I", "U" or an empty value from a new-layout file, keeps the inserted row.
                if (strXmlReadCmiArg.strPrt.vszPrtAction_Maj == "D" ||
                    strXmlReadCmiArg.strPrt.vszPrtAction_Maj == "R")
                {
                    szGuidTemp = "DELETE FROM Production WHERE proGuid = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strPrt.vszPrtProGuid, false);
                    szGuidTemp = szGuidTemp + " Or proGuid = " + ClassesDAO.Library.szRenvChaineSQL(szOriginalGuid, false);
                    strXmlReadCmiArg.cnnMdbXml.Execute(szGuidTemp, out nRecordAffected, -1);

                    // Rows that point to this line through proGuidRefTP are removed as well, under
                    // either GUID form.
                    szGuidTemp = "DELETE FROM Production WHERE proGuidRefTP = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strPrt.vszPrtProGuid, false);
                    szGuidTemp = szGuidTemp + " Or proGuidRefTP = " + ClassesDAO.Library.szRenvChaineSQL(szOriginalGuid, false);
                    strXmlReadCmiArg.cnnMdbXml.Execute(szGuidTemp, out nRecordAffected, -1);
                }

                // Any earlier modification record for this line is cleared first, so this method
                // leaves at most one ProdModif row per GUID it writes.
                szGuidTemp = "DELETE FROM ProdModif WHERE pmdRefGuidPro = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strPrt.vszPrtProGuid, false);
                szGuidTemp = szGuidTemp + " Or pmdRefGuidPro = " + ClassesDAO.Library.szRenvChaineSQL(szOriginalGuid, false);
                strXmlReadCmiArg.cnnMdbXml.Execute(szGuidTemp, out nRecordAffected, -1);
                
                // The ProdModif row is only written when the line has a GUID. The old layout
                // generates one when it is missing, so only new-layout lines can skip this step.
                if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProGuid)) > 0)
                {
                    szGuidTemp = "";
                    strXmlReadCmiArg.rcdPmdMdb03.AddNew(Type.Missing, Type.Missing);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdPmdMdb03, "pmdAction", strXmlReadCmiArg.strPrt.vszPrtAction_Maj);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdPmdMdb03, "pmdRefGuidPro", strXmlReadCmiArg.strPrt.vszPrtProGuid);
                    ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.rcdPmdMdb03, "pmdDate", strXmlReadCmiArg.strPrt.vPrtProDate);
                    // Each new modification record starts with pmdTransfertXML at 0.
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.rcdPmdMdb03, "pmdTransfertXML", 0);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdPmdMdb03, "pmdCodeCollabo", strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdPmdMdb03, "pmdCodeCategorie", strXmlReadCmiArg.strPrt.vszPrtProCategorie);
                    // Uses the pmdGuid read from a new-layout line when it is present, otherwise a
                    // new one is created. Old-layout lines always arrive with a freshly generated
                    // pmdGuid, so they take the first branch.
                    if (Microsoft.VisualBasic.Strings.Len(strXmlReadCmiArg.strPrt.vszPrtPmdGuid) > 0)
                    {
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdPmdMdb03, "pmdGuid", strXmlReadCmiArg.strPrt.vszPrtPmdGuid);
                    }
                    else
                    {
                        ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.rcdPmdMdb03, "pmdGuid", ClassesDAO.CopyLibrary.szCreateGUID(true)); // Creation du GUID
                    }
                    strXmlReadCmiArg.rcdPmdMdb03.Update(Type.Missing, Type.Missing);
                }
            }
            catch (Exception exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "MajBaseGiTempsMdbWithLineXml", szGuidTemp);
            }
        }

        /// <summary>
        /// Appends one line to the TempProd destination on SQL Server. AddNewRecordSetRcdDest and
        /// UpdateAfterAddNewRecordSetRcdDest bracket all field assignments. The destination was
        /// reopened for the current file by OuvrirRecordSetPrt. bNewVersionBaseSqlArg gates the
        /// columns written only for the newer schema: application code, product label, product type
        /// and the two activity-package fields. The caller in ReadOneLineInXmlTP passes true.
        /// Errors are shown in a dialog and not rethrown.
        /// </summary>
        public void AddEnregInTempProd(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg, bool bNewVersionBaseSqlArg)
        {
            try
            {
                // Prise en compte de la categorie en cas de TPKM
                if (strXmlReadCmiArg.strPrt.vszPrtProCategorie == "KM" && Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCodeProduit)) == 0)
                {
                    // For example, category "KM" with an empty product code stores "KM" as the
                    // product code. The change is made on strPrt before any field is written, so
                    // prtPro below receives it.
                    strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = strXmlReadCmiArg.strPrt.vszPrtProCategorie;
                }
                // Starts a new pending row in the destination. Every following SetDbValue call
                // targets strRcdDestPrt.rcdDest until UpdateAfterAddNewRecordSetRcdDest commits
                // it.
                ClassesDAO.LibraryBdd.AddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);
                // prtNoPoste ties the row to the current user; bTesteActionMajDeleteUpdateXml
                // filters on it together with prtCodeApplication.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtNoPoste", strXmlReadCmiArg.strPrt.vszPrtNoPoste);
                if (bNewVersionBaseSqlArg)
                {
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtCodeApplication", strXmlReadCmiArg.szCodeAppliImportTemps);
                }
                // prtNoEnreg is the running number incremented in ReadOneLineInXmlTP. It keeps
                // growing across all files of one import run.
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtNoEnreg", strXmlReadCmiArg.strPrt.vlPrtNoEnreg);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtId_Lig", strXmlReadCmiArg.strPrt.vlPrtProNoEnreg);
                // Dates go through vDateRenvTesteDateAberrante before storage, and numeric amounts
                // below go through vlfRenvTesteNbreAberrant.
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtDte", ClassesDAO.Library.vDateRenvTesteDateAberrante(strXmlReadCmiArg.strPrt.vPrtProDate, false));
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtMois", ClassesDAO.Library.vDateRenvTesteDateAberrante(strXmlReadCmiArg.strPrt.vPrtMois, false));
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtType", strXmlReadCmiArg.strPrt.vszPrtType);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtEnt", strXmlReadCmiArg.strPrt.vszPrtProCodeEntite);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtGrp", strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtCol", strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtDos", strXmlReadCmiArg.strPrt.vszPrtProCodeDossier);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtMis", strXmlReadCmiArg.strPrt.vszPrtProCodeMission);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtLibelleMission", strXmlReadCmiArg.strPrt.vszPrtProLibelleMission);
                if (bNewVersionBaseSqlArg)
                {
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtLibelleProduit", strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit);
                }
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtMil", strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtPie", strXmlReadCmiArg.strPrt.vszPrtProLieu);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtCat", strXmlReadCmiArg.strPrt.vszPrtProCategorie);
                if (bNewVersionBaseSqlArg)
                {
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtTypeProduit", strXmlReadCmiArg.strPrt.vszPrtProTypeProduit);
                }
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtPro", strXmlReadCmiArg.strPrt.vszPrtProCodeProduit);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtLib", strXmlReadCmiArg.strPrt.vszPrtProLibelle);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProCommentaireFacturation", strXmlReadCmiArg.strPrt.vszPrtProCommentaireFacturation);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtNbr", ClassesDAO.Library.vlfRenvTesteNbreAberrant(strXmlReadCmiArg.strPrt.vlfPrtProNombre));
                if (bNewVersionBaseSqlArg)
                {
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProForfaitActivite", strXmlReadCmiArg.strPrt.viPrtProForfaitActivite);
                    ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProQuantiteForfaitActivite", ClassesDAO.Library.vlfRenvTesteNbreAberrant(strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite));
                }
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProNoEnregProTP", strXmlReadCmiArg.strPrt.vlPrtProNoEnregProTP);
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtPu", ClassesDAO.Library.vlfRenvTesteNbreAberrant(strXmlReadCmiArg.strPrt.vlfPrtPu));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtPuV", ClassesDAO.Library.vlfRenvTesteNbreAberrant(strXmlReadCmiArg.strPrt.vlfPrtPuV));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtMt", ClassesDAO.Library.vlfRenvTesteNbreAberrant(strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtMtV", ClassesDAO.Library.vlfRenvTesteNbreAberrant(strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal));
                ClassesDAO.LibraryBdd.SetDbValueDoubleToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtTva", ClassesDAO.Library.vlfRenvTesteNbreAberrant(strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM));
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtVer", strXmlReadCmiArg.strPrt.viPrtVer);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtRegrp", strXmlReadCmiArg.strPrt.vlPrtRegrp);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtRef_lig", strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProRefGuidLfa", strXmlReadCmiArg.strPrt.vszPrtProRefGuidLfa);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProRefGuidMis", strXmlReadCmiArg.strPrt.vszPrtProRefGuidMis);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtNonF", strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtAN", strXmlReadCmiArg.strPrt.viPrtAN);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtRef_lig_collabo", strXmlReadCmiArg.strPrt.vlPrtRef_lig_collabo);
                // Stores the file-level key built by RechProCollaboDateHeureXML, not the per-line
                // proCollaboDateHeureXML of a new-layout line. ApresFinLectureXMLTP passes the
                // same key to the stored procedure.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProCollaboDateHeureXML", strXmlReadCmiArg.strXmlReadTP.szProCollaboDateHeureXML);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProRefGiTemps", strXmlReadCmiArg.strPrt.vlPrtProRefGiTemps);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProGuid", strXmlReadCmiArg.strPrt.vszPrtProGuid);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProGuidRefTP", strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProNomSite", strXmlReadCmiArg.strPrt.vszPrtProNomSite);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProRepriseAN", strXmlReadCmiArg.strPrt.viPrtProRepriseAN);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProEtatEnCours", strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProForfaitFD", strXmlReadCmiArg.strPrt.viPrtProForfaitFD);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProNonRevalorisable", strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProNoEnregMis", strXmlReadCmiArg.strPrt.vlPrtProNoEnregMis);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProNoEnregTac", strXmlReadCmiArg.strPrt.vlPrtProNoEnregTac);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProRefGuidTac", strXmlReadCmiArg.strPrt.vszPrtProRefGuidTac);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProNoEnregTag", strXmlReadCmiArg.strPrt.vlPrtProNoEnregTag);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProRefGuidTag", strXmlReadCmiArg.strPrt.vszPrtProRefGuidTag);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProNoEnregAnp", strXmlReadCmiArg.strPrt.vlPrtProNoEnregAnp);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProRefGuidAnp", strXmlReadCmiArg.strPrt.vszPrtProRefGuidAnp);
                ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProNoEnregCoa", strXmlReadCmiArg.strPrt.vlPrtProNoEnregCoa);
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProRefGuidCoa", strXmlReadCmiArg.strPrt.vszPrtProRefGuidCoa);
                ClassesDAO.LibraryBdd.SetDbValueDateTimeToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtProDateFacturationUlterieure", strXmlReadCmiArg.strPrt.vPrtProDateFacturationUlterieure);
                // prtAction_Maj is the column that bTesteActionMajDeleteUpdateXml counts for "U"
                // and "D" once the file has been read.
                ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(strXmlReadCmiArg.strRcdDestPrt.rcdDest, "prtAction_Maj", strXmlReadCmiArg.strPrt.vszPrtAction_Maj);
                ClassesDAO.LibraryBdd.UpdateAfterAddNewRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);
            }
            catch (Exception exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "AddEnregInTempProd", "");
            }
        }

        /// <summary>
        /// Fills strPrt from one line of the newer XML layout, used when the header version is
        /// above 49. Here the tags carry the database column names. Each helper reads one child
        /// element of the current line node. Fields this layout does not provide, such as unit
        /// prices, version and month, are left untouched. Order matters in one place: the product
        /// type must be read before the category, because an empty category falls back to it.
        /// </summary>
        private void ReadOneLineXMLTPNewVersion(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            Database.EnumEndPrgException eEnumEndPrgException = Database.EnumEndPrgException.No;

            // strReadXml is passed by ref; it holds objBookNodeTP, the current LIGNE_PRODUCTION
            // node set by ReadFileXmlLinesTP before this method is reached.
            strXmlReadCmiArg.strPrt.vszPrtProNomSite = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proNomSite", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCollaboDateHeureXML = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCollaboDateHeureXML", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProGuid = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proGuid", 2, eEnumEndPrgException);
            // pmdGuid may be absent from the line; MajBaseGiTempsMdbWithLineXml then generates one
            // when it writes the ProdModif record.
            strXmlReadCmiArg.strPrt.vszPrtPmdGuid = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "pmdGuid", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proGuidRefTP", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proEtatEnCours", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProRepriseAN = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proRepriseAN", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProForfaitFD = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proForfaitFD", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNonRevalorisable", 1, eEnumEndPrgException);

            strXmlReadCmiArg.strPrt.vPrtProDate = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref (strXmlReadCmiArg.strReadXml), "proDate", 3, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeEntite", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeGroupe", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeCollabo", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeCollaboSaisieDecentralisee = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeCollaboSaisieDecentralisee", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeDossier", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeMission = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeMission", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proLibelleMission", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proLibelleProduit", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeMillesime", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProLieu = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proLieu", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proTypeProduit", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCategorie = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeCategorie", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCodeProduit", 2, eEnumEndPrgException);
            // Prise en compte de la categorie en cas de TPKM
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCategorie)) == 0)
            {// Ne devrait pas arriver sauf en cas de TPKM
                // For example, an empty proCodeCategorie with proTypeProduit "KM" gives category
                // "KM". AddEnregInTempProd then also uses "KM" as the product code if that code is
                // empty.
                strXmlReadCmiArg.strPrt.vszPrtProCategorie = strXmlReadCmiArg.strPrt.vszPrtProTypeProduit;
            }
            strXmlReadCmiArg.strPrt.vszPrtProLibelle = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proLibelle", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCommentaireFacturation = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proCommentaireFacturation", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProNombre = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNombre", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proForfaitActivite", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proQuantiteForfaitActivite", 1, eEnumEndPrgException);

            strXmlReadCmiArg.strPrt.vlPrtProNoEnregProTP = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNoEnregProTP", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proPrixRevientTotal", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proPrixVenteTotal", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proMontantTVA_FM", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNoEnregLfa", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProNoEnreg = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNoEnreg", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proLigneNonFacturable", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProLigneFacturee = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proLigneFacturee", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProLigneAFacturerAnp = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proLigneAFacturerAnp", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProJustificatifFM = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proJustificatifFM", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidLfa = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proRefGuidLfa", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidMis = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proRefGuidMis", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregMis = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNoEnregMis", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregTac = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNoEnregTac", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidTac = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proRefGuidTac", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregTag = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNoEnregTag", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidTag = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proRefGuidTag", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregAnp = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNoEnregAnp", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidAnp = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proRefGuidAnp", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregCoa = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNoEnregCoa", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidCoa = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proRefGuidCoa", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vPrtProDateFacturationUlterieure = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref (strXmlReadCmiArg.strReadXml), "proDateFacturationUlterieure", 3, eEnumEndPrgException);

            // ACTION_MAJ is taken as read. Unlike the old layout, an empty action is not defaulted
            // to "I".
            strXmlReadCmiArg.strPrt.vszPrtAction_Maj = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "ACTION_MAJ", 2, eEnumEndPrgException);
        }

        /// <summary>
        /// Fills strPrt from the older XML layout, used when the header version is null or at most
        /// 49; its tags are short upper-case codes. Fields this layout lacks are set explicitly to
        /// null. Several values are derived: a missing line GUID and every pmdGuid are generated,
        /// the invoiced flag comes from REF_LIG, and an empty action or category gets a default.
        /// Afterwards strPrt has the same shape as after ReadOneLineXMLTPNewVersion, so the two
        /// writers need no layout check.
        /// </summary>
        private void ReadOneLineXMLTPOldVersion(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            Database.EnumEndPrgException eEnumEndPrgException = Database.EnumEndPrgException.No;

            // ID_LIG becomes the line record number, which AddEnregInTempProd writes to prtId_Lig.
            strXmlReadCmiArg.strPrt.vlPrtProNoEnreg = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "ID_LIG", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vPrtProDate = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref (strXmlReadCmiArg.strReadXml), "DTE", 3, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vPrtMois = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref (strXmlReadCmiArg.strReadXml), "MOIS", 3, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtType = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "TYPE", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeEntite = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "ENT", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeGroupe = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "GRP", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeCollabo = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "COL", 2, eEnumEndPrgException);
            // Fields absent from this layout are nulled so that a value from a previously read
            // line cannot carry over, since strPrt is filled again for each line.
            strXmlReadCmiArg.strPrt.vszPrtProCodeCollaboSaisieDecentralisee = null;
            strXmlReadCmiArg.strPrt.vszPrtProCodeDossier = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "DOS", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeMission = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "MIS", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProLibelleMission = null;
            strXmlReadCmiArg.strPrt.vszPrtProLibelleProduit = null;
            strXmlReadCmiArg.strPrt.vszPrtProCodeMillesime = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "MIL", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProLieu = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "PIE", 2, eEnumEndPrgException);
            // For example, a 130-character PIE value is cut to its first 100 characters; Mid
            // counts from 1.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProLieu)) > 100)
            {
                strXmlReadCmiArg.strPrt.vszPrtProLieu = Microsoft.VisualBasic.Strings.Mid(strXmlReadCmiArg.strPrt.vszPrtProLieu, 1, 100);
            }
            // CAT is read twice, once into the category and once into the product type, because
            // this layout has a single field for both.
            strXmlReadCmiArg.strPrt.vszPrtProCategorie = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "CAT", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProTypeProduit = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "CAT", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCodeProduit = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "PRO", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProLibelle = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "LIB", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProNombre = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "NBR", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProForfaitActivite = null;
            strXmlReadCmiArg.strPrt.vlfPrtProQuantiteForfaitActivite = null;

            // The DEV tag feeds the ProTP record number that AddEnregInTempProd writes to
            // prtProNoEnregProTP.
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregProTP = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "DEV", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtPu = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "PU", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtPuV = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "PUV", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProPrixRevientTotal = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "MT", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProPrixVenteTotal = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "MTV", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlfPrtProMontantTVA_FM = ClassesDAO.LibraryXml.vlfRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "TVA", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtVer = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "VER", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtRegrp = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "REGRP", 1, eEnumEndPrgException);
            // A negative REF_LIG is treated as no invoice line, so -1 becomes null before the
            // invoiced flag is derived below.
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "REF_LIG", 1, eEnumEndPrgException);
            if (ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa) < 0)
            {
                strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa = null;
            }
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidLfa = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "proRefGuidLfa", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProRefGuidMis = null;
            strXmlReadCmiArg.strPrt.viPrtProLigneNonFacturable = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "NONF", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtAN = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "AN", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtRef_lig_collabo = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "REF_LIG_COLLABO", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProCollaboDateHeureXML = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "PROCOLLABODATEHEUREXML", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProRefGiTemps = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proRefGiTemps", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProGuid = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "PROGUID", 2, eEnumEndPrgException);
            // A line without PROGUID gets a newly generated GUID, so the Mdb delete-then-insert
            // and the ProdModif record always have a key.
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProGuid)) == 0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
            }
            // The modification-record GUID is always new in this layout, since there is no pmdGuid
            // tag to read.
            strXmlReadCmiArg.strPrt.vszPrtPmdGuid = ClassesDAO.CopyLibrary.szCreateGUID(true);
            strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "PROGUIDREFTP", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProNomSite = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "PRONOMSITE", 2, eEnumEndPrgException);
            // A site name of exactly "?" is stored as null.
            if (ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProNomSite) == "?")
            {
                strXmlReadCmiArg.strPrt.vszPrtProNomSite = null;
            }
            strXmlReadCmiArg.strPrt.viPrtProRepriseAN = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "PROREPRISEAN", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vszPrtProEtatEnCours = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "PROETATENCOURS", 2, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProForfaitFD = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proForfaitFD", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.viPrtProNonRevalorisable = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "proNonRevalorisable", 1, eEnumEndPrgException);
            strXmlReadCmiArg.strPrt.vlPrtProNoEnregMis = null;

            // An empty or missing ACTION_MAJ defaults to "I". The Mdb path then keeps the inserted
            // row, as for any action other than "D" or "R".
            strXmlReadCmiArg.strPrt.vszPrtAction_Maj = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "ACTION_MAJ", 2, eEnumEndPrgException);
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtAction_Maj)) == 0)
            {
                strXmlReadCmiArg.strPrt.vszPrtAction_Maj = "I";
            }
            // Files at version 45 or below get "_" as the reference to another line, replacing
            // whatever PROGUIDREFTP held. Versions 46 to 49 keep the value read.
            if (strXmlReadCmiArg.strXmlReadTP.vlNoVersionXml <= 45)
            {
                strXmlReadCmiArg.strPrt.vszPrtProGuidRefTP = "_";
            }
            // The invoiced flag is derived, not read: any non-zero REF_LIG left after the negative
            // check gives 1, otherwise 0. For example, REF_LIG 57 gives 1, and 0 or -3 give 0.
            if (ClassesDAO.CopyLibrary.lfNullZero(strXmlReadCmiArg.strPrt.vlPrtProNoEnregLfa) != 0)
            {
                strXmlReadCmiArg.strPrt.viPrtProLigneFacturee = 1;
            }
            else
            {
                strXmlReadCmiArg.strPrt.viPrtProLigneFacturee = 0;
            }
            // An empty category becomes "TP".
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strPrt.vszPrtProCategorie)) == 0)
            {
                strXmlReadCmiArg.strPrt.vszPrtProCategorie = "TP";
            }
        }

        /// <summary>
        /// Processes the current LIGNE_PRODUCTION node. It stamps the user id and the next running
        /// number, chooses the reader from the header version, and writes the line to SQL Server or
        /// to the Mdb base. It then updates the file's line-date range, line count and time-lock
        /// date. ReadDatasEnteteXmlTP must run first because vlNoVersionXml drives the choice of
        /// reader. Errors are shown in a dialog, and the loop in ReadFileXmlLinesTP continues with
        /// the next line.
        /// </summary>
        private void ReadOneLineInXmlTP(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                strXmlReadCmiArg.strPrt.vszPrtNoPoste = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm();
                // Incremented before reading, so the first line of a run gets 1. The counter is
                // reset only in LancerRecupFichierXML_TP, not per file: two files of 3 and 5 lines
                // get numbers 1 to 3 and 4 to 8.
                strXmlReadCmiArg.strPrt.vlPrtNoEnreg = strXmlReadCmiArg.strPrt.vlPrtNoEnreg + 1;
                bool bOldVersionXmlTp = true;
                // Only a non-null version above 49 selects the new layout. A null version is
                // stored back as 0 and, like 0 to 49, uses the old reader: 50 reads the new tags,
                // 49 the old ones.
                if (!ClassesDAO.CopyLibrary.bTesteIsNull(strXmlReadCmiArg.strXmlReadTP.vlNoVersionXml))
                {
                    if (strXmlReadCmiArg.strXmlReadTP.vlNoVersionXml > 49)
                    {
                        bOldVersionXmlTp = false;
                    }
                }
                else
                {
                    strXmlReadCmiArg.strXmlReadTP.vlNoVersionXml = 0;
                }
                if (bOldVersionXmlTp)
                {
                    ReadOneLineXMLTPOldVersion(strXmlReadCmiArg);
                }
                else
                {
                    ReadOneLineXMLTPNewVersion(strXmlReadCmiArg);
                }

                // bSqlServer alone picks the destination, whichever reader filled strPrt above.
                if (strXmlReadCmiArg.bSqlServer)
                {
                    AddEnregInTempProd(strXmlReadCmiArg, true);
                }
                else
                {
                    MajBaseGiTempsMdbWithLineXml(strXmlReadCmiArg);
                }

                // The line date replaces the file's start date when iCompDateNull on (line date,
                // current start) returns more than 1. The same test with the arguments swapped
                // moves the end date. DebutLectureXMLTP sets both to null for each file.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strXmlReadCmiArg.strPrt.vPrtProDate, strXmlReadCmiArg.strXmlReadTP.vDateDebLigneXml) > 1)
                {
                    strXmlReadCmiArg.strXmlReadTP.vDateDebLigneXml = strXmlReadCmiArg.strPrt.vPrtProDate;
                }
                if (ClassesDAO.CopyLibrary.iCompDateNull(strXmlReadCmiArg.strXmlReadTP.vDateFinLigneXml, strXmlReadCmiArg.strPrt.vPrtProDate) > 1)
                {
                    strXmlReadCmiArg.strXmlReadTP.vDateFinLigneXml = strXmlReadCmiArg.strPrt.vPrtProDate;
                }
                // Counts the lines of the current file, starting from the null set by
                // DebutLectureXMLTP; a file of 4 lines ends with 4.
                strXmlReadCmiArg.strXmlReadTP.vlNbreLignesLigneXml = ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strXmlReadTP.vlNbreLignesLigneXml) + 1;
                // The time-lock date uses a threshold of 0, not 1, for the same comparison helper,
                // so it moves on a smaller result than the range dates above.
                if (ClassesDAO.CopyLibrary.iCompDateNull(strXmlReadCmiArg.strXmlReadTP.vDateVerrouTemporelLigneXml, strXmlReadCmiArg.strPrt.vPrtProDate) > 0)
                {
                    strXmlReadCmiArg.strXmlReadTP.vDateVerrouTemporelLigneXml = strXmlReadCmiArg.strPrt.vPrtProDate;
                }
            }
            catch (Exception exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "ReadOneLineInXmlTP", "");
            }
        }

        /// <summary>
        /// Reads the header of the loaded document into strXmlReadTP: version, declared date range,
        /// time-lock date, the MODIF_REF_LIG flag, the collaborator and the declared line count.
        /// Header reads pass NodeEntete and set objBookNode, while line reads set objBookNodeTP, so
        /// header and line positions are kept apart. It runs first for each file because the line
        /// reader depends on the version read here. Errors are shown in a dialog and not rethrown.
        /// </summary>
        private void ReadDatasEnteteXmlTP(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                Database.EnumEndPrgException eEnumEndPrgException = Database.EnumEndPrgException.No;

                // Every VALBEDOR node overwrites the same header fields, so if several are present, the
                // last one wins.
                strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR");
                foreach (System.Xml.XmlNode curNode in strXmlReadCmiArg.strReadXml.objNodes)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode = curNode;
                    strXmlReadCmiArg.strXmlReadTP.vlNoVersionXml = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "VERSION", 1, eEnumEndPrgException, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
                    strXmlReadCmiArg.strXmlReadTP.vDateDebEnteteXml = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref (strXmlReadCmiArg.strReadXml), "DATE_DEB", 3, eEnumEndPrgException, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
                    strXmlReadCmiArg.strXmlReadTP.vDateFinEnteteXml = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref (strXmlReadCmiArg.strReadXml), "DATE_FIN", 3, eEnumEndPrgException, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
                    strXmlReadCmiArg.strXmlReadTP.vDateVerrouTemporelEnteteXml = ClassesDAO.LibraryXml.vRenvoieUnEltXmlCmiForDate(ref (strXmlReadCmiArg.strReadXml), "VERROU_TEMPOREL", 3, eEnumEndPrgException, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
                    string szModiRefLig = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "MODIF_REF_LIG", 2, eEnumEndPrgException, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
                    // MODIF_REF_LIG is false only for the text "false" in any letter case. An
                    // empty or missing value, or any other text, gives true.
                    if (Microsoft.VisualBasic.Strings.UCase(ClassesDAO.CopyLibrary.szNullVide(szModiRefLig)) == "FALSE")
                    {
                        strXmlReadCmiArg.strXmlReadTP.bModifRefLigXml = false;
                    }
                    else
                    {
                        strXmlReadCmiArg.strXmlReadTP.bModifRefLigXml = true;
                    }
                    strXmlReadCmiArg.strXmlReadTP.vszCollCourantXmlTP = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "COLLABORATEUR", 2, eEnumEndPrgException, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
                    strXmlReadCmiArg.strXmlReadTP.vlNbreLignesEnteteXml = ClassesDAO.LibraryXml.vlRenvoieUnEltXmlCmiForNum(ref (strXmlReadCmiArg.strReadXml), "NBRE_LIGNES", 1, eEnumEndPrgException, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
                }
                // Only DATE_CREATION is read from the ENTETE child. The other header values sit
                // directly under VALBEDOR.
                strXmlReadCmiArg.strReadXml.objNodes = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR/ENTETE");
                foreach (System.Xml.XmlNode curNode in strXmlReadCmiArg.strReadXml.objNodes)
                {
                    strXmlReadCmiArg.strReadXml.objBookNode = curNode;
                    strXmlReadCmiArg.strXmlReadTP.vszDateCreationXml = ClassesDAO.LibraryXml.vszRenvoieUnEltXmlCmiForString(ref (strXmlReadCmiArg.strReadXml), "DATE_CREATION", 2, eEnumEndPrgException, CalneLia.BillingCore.ConstantsTypes.EnumReadBookNode.NodeEntete);
                }
            }
            catch (Exception exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "ReadDatasEnteteXmlTP", "");
            }
        }

        /// <summary>
        /// Reads the header first, then runs ReadOneLineInXmlTP once per
        /// VALBEDOR/LST_LIGNES/LIGNE_PRODUCTION node, in document order, pointing objBookNodeTP at
        /// each node in turn. A document with no such node writes no line, but the caller still
        /// runs ApresFinLectureXMLTP for it.
        /// </summary>
        private void ReadFileXmlLinesTP(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                ReadDatasEnteteXmlTP(strXmlReadCmiArg);
                // The line nodes are kept in objNodesTP, separate from objNodes used for the
                // header, so the two selections do not overwrite each other.
                strXmlReadCmiArg.strReadXml.objNodesTP = strXmlReadCmiArg.strReadXml.objXMLDOMCmi.SelectNodes("VALBEDOR/LST_LIGNES/LIGNE_PRODUCTION");
                foreach (System.Xml.XmlNode editNodeTp in strXmlReadCmiArg.strReadXml.objNodesTP)
                {
                    strXmlReadCmiArg.strReadXml.objBookNodeTP = editNodeTp;
                    ReadOneLineInXmlTP(strXmlReadCmiArg);
                }
            }
            catch (Exception exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "ReadFileXmlLinesTP", "");
            }
        }

        /// <summary>
        /// Prepares TempProd for a new file: it calls SupprTempProd with the user arguments and the
        /// import application code, then closes and reopens the destination recordset used by
        /// AddEnregInTempProd. In SQL Server mode DebutLectureXMLTP calls it once per file.
        /// </summary>
        public void OuvrirRecordSetPrt(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            ClassesDAO.SupprTablesTemp01.SupprTempProd(strXmlReadCmiArg.strArg, strXmlReadCmiArg.szCodeAppliImportTemps);
            ClassesDAO.LibraryBdd.CloseOpenRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);
        }

        /// <summary>
        /// Returns true when TempProd holds at least one row for the current user, the import
        /// application code and the given action letter. ApresFinLectureXMLTP calls it with "U" and
        /// with "D" to build two flags for the stored procedure. The recordset is closed before
        /// returning. There is no try/catch here, so an error reaches the handler of the caller.
        /// </summary>
        private bool bTesteActionMajDeleteUpdateXml(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg, string szActionMajArg)
        {
            string szRequete;
            bool bTesteActionMajDeleteUpdateXmlRet = false;
            Recordset lrcdActionMaj = new Recordset();

            bTesteActionMajDeleteUpdateXmlRet = false;
            // A count query returns a single row, with the count in the aliased column Nbre001.
            szRequete = "SELECT count(*) As Nbre001 FROM TempProd ";
            szRequete = szRequete + "WHERE prtNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), false);
            szRequete = szRequete + " And prtCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.szCodeAppliImportTemps, false);
            szRequete = szRequete + " And prtAction_Maj = " + ClassesDAO.Library.szRenvChaineSQL(szActionMajArg, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(lrcdActionMaj, szRequete, strXmlReadCmiArg.strArg);
            // RecordCount guards against an empty result before Nbre001 is read. Three matching
            // "U" rows give true, zero gives false.
            if ((lrcdActionMaj.RecordCount > 0))
            {
                if (ClassesDAO.CopyLibrary.lNullZero(ClassesDAO.LibraryBdd.vlNullValueDbADODB(lrcdActionMaj, "Nbre001")) > 0)
                {
                    bTesteActionMajDeleteUpdateXmlRet = true;
                }
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(lrcdActionMaj);
            return bTesteActionMajDeleteUpdateXmlRet;
        }

        /// <summary>
        /// Records the collaborator code of the file just read in TempCollabo, under application
        /// "IMPORT_XMLTP" for the current user. It first queries for a row with the same user, code
        /// and application and inserts only when none is found. Inserts are numbered with
        /// strTco.vlTcoNoEnreg, which LancerRecupFichierXML_TP resets to 0. An empty collaborator
        /// code skips everything, including the query.
        /// </summary>
        private void AjoutEnregInTempCollaboForXmlTP(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            string szRequete, szCodeCollabo;
            bool bAjouteEnreg;
            Recordset rcdAjoutEnregInTempCollaboForXmlTP = new Recordset();

            // The code is fetched again here, from the same helper ApresFinLectureXMLTP used,
            // rather than passed in.
            szCodeCollabo = ClassesDAO.LibraryXml02.vszRenvCodeCollaboFileXml(strXmlReadCmiArg);
            if (Microsoft.VisualBasic.Strings.Len(ClassesDAO.CopyLibrary.szNullVide(szCodeCollabo)) > 0)
            {
                bAjouteEnreg = false;
                szRequete = "SELECT * FROM TempCollabo ";
                szRequete = szRequete + "WHERE tcoNoPoste = " + ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), false);
                szRequete = szRequete + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                szRequete = szRequete + "tcoCodeCollabo = " + ClassesDAO.Library.szRenvChaineSQL(szCodeCollabo, false);
                szRequete = szRequete + Microsoft.VisualBasic.Strings.Space(1) + "And" + Microsoft.VisualBasic.Strings.Space(1);
                szRequete = szRequete + "tcoCodeApplication = " + ClassesDAO.Library.szRenvChaineSQL("IMPORT_XMLTP", false);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdAjoutEnregInTempCollaboForXmlTP, szRequete, strXmlReadCmiArg.strArg);
                // Duplicate guard: three files from collaborator "C12" add a single row.
                if ((rcdAjoutEnregInTempCollaboForXmlTP.RecordCount == 0))
                {
                    bAjouteEnreg = true;
                }
                if ((bAjouteEnreg))
                {
                    // The number grows only when a row is inserted, so the rows of one run are
                    // numbered 1, 2, 3 without gaps.
                    strXmlReadCmiArg.strTco.vlTcoNoEnreg = ClassesDAO.CopyLibrary.lNullZero(strXmlReadCmiArg.strTco.vlTcoNoEnreg) + 1;
                    rcdAjoutEnregInTempCollaboForXmlTP.AddNew(Type.Missing, Type.Missing);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdAjoutEnregInTempCollaboForXmlTP, "tcoNoPoste", strXmlReadCmiArg.strArg.GetUserIdCoalaFrm());
                    ClassesDAO.LibraryBdd.SetDbValueIntegerToFieldADODB(rcdAjoutEnregInTempCollaboForXmlTP, "tcoNoEnreg", strXmlReadCmiArg.strTco.vlTcoNoEnreg);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdAjoutEnregInTempCollaboForXmlTP, "tcoCodeCollabo", szCodeCollabo);
                    ClassesDAO.LibraryBdd.SetDbValueStringToFieldADODB(rcdAjoutEnregInTempCollaboForXmlTP, "tcoCodeApplication", "IMPORT_XMLTP");
                    rcdAjoutEnregInTempCollaboForXmlTP.Update(Type.Missing, Type.Missing);

                }
                // The recordset is closed inside the non-empty-code branch, which is also the only
                // branch that opens it.
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rcdAjoutEnregInTempCollaboForXmlTP);
            }
        }

        /// <summary>
        /// Asks NumAutoUser01 for the import-success flag of this user and application code, with 1
        /// as the last argument. ApresFinLectureXMLTP calls it after the stored procedure to choose
        /// between error and success logging. Any exception yields false and shows a dialog with
        /// EnumEndPrgException.Yes, unlike most handlers here.
        /// </summary>
        public bool bTesterImportTempsReussi(ConstantsTypes.StruArg strArgArg, string szCodeAppliArg)
        {
            bool bTesterImportTempsReussiRet;

            try
            {
                // A new NumAutoUser01 is built on each call from the same two dependencies.
                NumAutoUser01 objNumAutoUser01 = new NumAutoUser01(ArgumentsDAO, ClassesDAO);
                bTesterImportTempsReussiRet = objNumAutoUser01.bGetFlagNauImportTempsOK(strArgArg, szCodeAppliArg, 1);

            }
            catch (Exception exc)
            {
                bTesterImportTempsReussiRet = false;
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "bTesterImportTempsReussi", "", Database.EnumWithArgLineCmde.Yes, Database.EnumEndPrgException.Yes);
            }
            return bTesterImportTempsReussiRet;
        }

        /// <summary>
        /// Finishes one file. In SQL Server mode it closes the TempProd destination, checks for "U"
        /// and "D" rows and runs the import stored procedure. It then logs the outcome from
        /// bTesterImportTempsReussi and records the collaborator in TempCollabo. In both modes it
        /// updates the collaborator time-lock date through RecupXmlTP02. SQL Server mode also runs
        /// MajTableAccReceptOnSqlSrvr and EcrireFichierXmlAccReceptOneEnreg. DeleteXMLFilesCmiAmi
        /// is called last. Errors are shown in a dialog, and the caller moves to the next file.
        /// </summary>
        private void ApresFinLectureXMLTP(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            try
            {
                bool bActionMajUpdate, bActionMajDelete;

                // Fetched once and used both as the last procedure argument and for the time-lock
                // update below.
                string szCodeCollabo = ClassesDAO.LibraryXml02.vszRenvCodeCollaboFileXml(strXmlReadCmiArg);


                if (strXmlReadCmiArg.bSqlServer)
                {
                    // The destination is closed before TempProd is counted and before the
                    // procedure call.
                    ClassesDAO.LibraryBdd.CloseRecordSetRcdDest(strXmlReadCmiArg.strRcdDestPrt, strXmlReadCmiArg.strArg);

                    // Both counts filter on this user and application code, so rows from other
                    // users of the same table are not counted.
                    bActionMajUpdate = bTesteActionMajDeleteUpdateXml(strXmlReadCmiArg, "U");
                    bActionMajDelete = bTesteActionMajDeleteUpdateXml(strXmlReadCmiArg, "D");

                    // Arguments in order: user id, application code, file key, currency decimal
                    // count, update flag, delete flag, a constant true, XML version and
                    // collaborator code. The second helper argument is true for every value except
                    // the last one.
                    string szRequete = "EXECUTE procGILancerImportTemps " +
     ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strArg.GetUserIdCoalaFrm(), true);
                    szRequete += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.szCodeAppliImportTemps, true);
                    szRequete += ClassesDAO.Library.szRenvChaineSQL(strXmlReadCmiArg.strXmlReadTP.szProCollaboDateHeureXML, true);
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bActionMajUpdate), true);
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(bActionMajDelete), true);
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(true), true); // Appelé en mode Collab : Mode Export normal. Sinon, passer le paramètre à false 
                    szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strXmlReadCmiArg.strXmlReadTP.vlNoVersionXml, true);
                    szRequete += ClassesDAO.Library.szRenvChaineSQL(szCodeCollabo, false);
                    // The call runs with EnumAffDialogException.No, and success is judged
                    // afterwards by bTesterImportTempsReussi rather than by this call.
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strXmlReadCmiArg.strArg.strTbaSql, Database.EnumAffDialogException.No);

                    // On failure both the statement text and the file name go to the error log; on
                    // success only the file name goes to the import log.
                    if (!bTesterImportTempsReussi(strXmlReadCmiArg.strArg, strXmlReadCmiArg.szCodeAppliImportTemps))
                    {
                        ClassesDAO.CopyLibraries.logErreur("Retour d'erreur", szRequete, null, null, Database.EnumFileNameLog.LocalBaseErreursLog, Database.EnumLevelFileNameLog.Error);
                        ClassesDAO.CopyLibraries.logErreur("Erreur sur import de temps", strXmlReadCmiArg.strReadXml.szNameFileXmlRead, null, null, Database.EnumFileNameLog.LocalBaseErreursLog, Database.EnumLevelFileNameLog.Error);
                    }
                    else
                    {
                        ClassesDAO.CopyLibraries.logErreur("Import de temps réussi", strXmlReadCmiArg.strReadXml.szNameFileXmlRead, null, null, Database.EnumFileNameLog.LocalBaseImportTempsXmlLog, Database.EnumLevelFileNameLog.Information);
                    }

                    // Only reached in SQL Server mode, after the procedure and the logging.
                    AjoutEnregInTempCollaboForXmlTP(strXmlReadCmiArg);
                }
                // Runs in both modes, with the date from vDateVerrouTemporelTPXml and the
                // collaborator code read above.
                ClassesDAO.RecupXmlTP02.MajColDateVerrouOnMdbAndSqlSrvr(strXmlReadCmiArg, szCodeCollabo, ClassesDAO.LibraryXml02.vDateVerrouTemporelTPXml(strXmlReadCmiArg));
                if (strXmlReadCmiArg.bSqlServer)
                {
                    ClassesDAO.RecupXmlTP02.MajTableAccReceptOnSqlSrvr(strXmlReadCmiArg);
                    ClassesDAO.RecupXmlTP02.EcrireFichierXmlAccReceptOneEnreg(strXmlReadCmiArg);
                }
                // Called in both modes, after every write for this file has been made.
                ClassesDAO.LibraryXml02.DeleteXMLFilesCmiAmi(strXmlReadCmiArg);
            }
            catch (Exception exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "ApresFinLectureXMLTP", "");
            }
        }

        /// <summary>
        /// Builds the file key shared by every TempProd row of one file: user id, current date as
        /// year-month-day, current time, running line number and file name, joined by "_". It runs
        /// before the file's lines are read, so the number is the count of lines read from earlier
        /// files of the run. User "U1", 12 earlier lines and file "A.XML" give
        /// "U1_&lt;date&gt;_&lt;time&gt;_12_A.XML".
        /// </summary>
        private void RechProCollaboDateHeureXML(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            string szSep = "_";

            string szProCollaboDateHeureXML = strXmlReadCmiArg.strArg.GetUserIdCoalaFrm() + szSep;
            szProCollaboDateHeureXML = szProCollaboDateHeureXML + ClassesDAO.CopyLibrary.szRenvoieDateAAAAMMJJ(ClassesDAO.CopyLibrary.vDateJour()) + szSep;
            szProCollaboDateHeureXML = szProCollaboDateHeureXML + ClassesDAO.CopyLibrary.szRenvoieHeurePourExport02(ClassesDAO.CopyLibrary.vHeureCourante()) + szSep;
            szProCollaboDateHeureXML = szProCollaboDateHeureXML + Convert.ToString(strXmlReadCmiArg.strPrt.vlPrtNoEnreg) + szSep;
            szProCollaboDateHeureXML = szProCollaboDateHeureXML + strXmlReadCmiArg.strReadXml.szNameFileXmlRead;
            // The key is cut to its first 150 characters, so a long file name loses its end.
            strXmlReadCmiArg.strXmlReadTP.szProCollaboDateHeureXML = Microsoft.VisualBasic.Strings.Mid(szProCollaboDateHeureXML, 1, 150);
        }

        /// <summary>
        /// Resets per-file state before anything is read. In SQL Server mode it prepares TempProd
        /// and builds the file key. In both modes it clears the line start and end dates, the line
        /// count and the time-lock date that ReadOneLineInXmlTP accumulates.
        /// </summary>
        private void DebutLectureXMLTP(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            // The key must exist before any line is added, because AddEnregInTempProd stores it in
            // every row.
            if (strXmlReadCmiArg.bSqlServer)
            {
                OuvrirRecordSetPrt(strXmlReadCmiArg);
                RechProCollaboDateHeureXML(strXmlReadCmiArg);
            }

            // Nulling these makes the first line of each file set the range, instead of widening a
            // range left by the previous file.
            strXmlReadCmiArg.strXmlReadTP.vDateDebLigneXml = null;
            strXmlReadCmiArg.strXmlReadTP.vDateFinLigneXml = null;
            strXmlReadCmiArg.strXmlReadTP.vlNbreLignesLigneXml = null;
            strXmlReadCmiArg.strXmlReadTP.vDateVerrouTemporelLigneXml = null;
        }

        /// <summary>
        /// Processes every *.XML file listed from strReadXml.vszXMLPath, in the order the listing
        /// helper returns. For each file that passes bTesteExisteFichierTaille it shows a progress
        /// message, then runs DebutLectureXMLTP, bLoadXMLFilesCmiAmi, ReadFileXmlLinesTP and
        /// ApresFinLectureXMLTP in that order. The loop sits inside the try, so an exception that
        /// escapes stops the remaining files of this directory. The loaded document is released in
        /// finally in every case.
        /// </summary>
        private void LireUnRepertoireXML_TP(ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg)
        {
            Database.StruListFiles StruListFilesAmi = new Database.StruListFiles();
            int iFile;
            string szDialogBox;


            Database.CopyFilesOdbcVALBEDOR objCopyFilesOdbcVALBEDOR = new Database.CopyFilesOdbcVALBEDOR(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            objCopyFilesOdbcVALBEDOR.SetAttributesErreursLog(string.Empty);

            try
            {
                StruListFilesAmi.Initialize();
                // Fills StruListFilesAmi with the names and their count, and lNbreFiles bounds the
                // loop. A null path reaches the helper as an empty string.
                objCopyFilesOdbcVALBEDOR.RechContenuRepertoireTrieDateModifWithJoker(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strReadXml.vszXMLPath), "*.XML", StruListFilesAmi);

                for (iFile = 0; iFile < StruListFilesAmi.lNbreFiles; iFile++)
                {
                    strXmlReadCmiArg.strReadXml.szNameFileXmlRead = StruListFilesAmi.szTabNameFile[iFile];
                    // The full path is rebuilt from the directory and the listed name; the bare
                    // name is kept separately for logging and the file key.
                    strXmlReadCmiArg.strReadXml.szPathFileNameXmlRead = ClassesDAO.CopyLibrary.szRajouteAntiBarre(ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strReadXml.vszXMLPath)) + StruListFilesAmi.szTabNameFile[iFile];
                    // A file for which this check returns false is skipped without being loaded or
                    // read.
                    if ((ClassesDAO.Library.bTesteExisteFichierTaille(strXmlReadCmiArg.strReadXml.szPathFileNameXmlRead, Database.EnumAffDialogException.Yes, Database.EnumFileNameLog.LocalBaseErreursLog)))
                    {
                        // Affiche
                        if (strXmlReadCmiArg.strArg.strArgTrait.bCollaboFrm == true)
                        {
                            szDialogBox = "Mise à jour de la base GiTemps.Mdb\r\n";
                            szDialogBox = szDialogBox + ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.vszPathNameBddMdbSvr) + "\r\n";                       
                        }
                        else
                        {
                            szDialogBox = "Importation des temps dans la saisie centralisée\r\n";
                        }
                        szDialogBox = szDialogBox + "Fichier : " + ClassesDAO.CopyLibrary.szNullVide(strXmlReadCmiArg.strReadXml.szPathFileNameXmlRead);
                        ArgumentsDAO.AffCompteurInFrmMain01(szDialogBox);

                        // Set once any file is processed. LancerRecupFichierXML_TP checks it to
                        // decide whether the Mdb post-processing runs.
                        strXmlReadCmiArg.strReadXml.bExisteFileXmlRead = true;
                        DebutLectureXMLTP(strXmlReadCmiArg);
                        // ReadDatasEnteteXmlTP and ReadFileXmlLinesTP select their nodes from the
                        // document loaded here.
                        ClassesDAO.LibraryXml.bLoadXMLFilesCmiAmi(ref (strXmlReadCmiArg.strReadXml));
                        ReadFileXmlLinesTP(strXmlReadCmiArg);
                        ApresFinLectureXMLTP(strXmlReadCmiArg);
                    }
                }
            }
            catch (Exception exc)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "LireUnRepertoireXML_TP", "", Database.EnumWithArgLineCmde.Yes, Database.EnumEndPrgException.Yes);
            }
            finally
            {
                // Releases the document after the last file, or after an error.
                strXmlReadCmiArg.strReadXml.SetObjXMLDOMCmiToNull();
            }
        }

        /// <summary>
        /// Starts the import with the Mdb server path and the collaborator base path taken from the
        /// filter structure. GetStruFiltrePrcp01 is called twice on the same
        /// ArgumentsDAO.strFiltrePrcp01, once for each path.
        /// </summary>
        public void LancerRecupFichierXML_TPWithReadXml(ConstantsTypes.StruArg strArgArg)
        {
            Database.AppliFiltrePrcp01 objAppliFiltrePrcp01 = new Database.AppliFiltrePrcp01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            LancerRecupFichierXML_TP(strArgArg,
                objAppliFiltrePrcp01.GetStruFiltrePrcp01(ref (ArgumentsDAO.strFiltrePrcp01)).strGiTempsMdbXml.szPathNameBddMdbServerFrm,
                objAppliFiltrePrcp01.GetStruFiltrePrcp01(ref (ArgumentsDAO.strFiltrePrcp01)).strGiTempsMdbXml.szPathBaseCollaboServerFrm);
        }

        /// <summary>
        /// Main entry point. It initialises a fresh StruXmlReadCmi and resets its counters, then
        /// opens the collaborator's Mdb base or the SQL Server base depending on bCollaboFrm. It
        /// reads one or two directories, closes the base, and hands the generated XML list to
        /// StruEnvoiVersCool. In Mdb mode, Production and ProdModif are opened once for the whole
        /// run and probed for optional columns. Errors release the XML document and then show a
        /// dialog with EnumWithArgLineCmde.No.
        /// </summary>
        public void LancerRecupFichierXML_TP(ConstantsTypes.StruArg strArgArg, string vszPathNameBddMdbSvrArg, string vszPathBaseCollaboSvrFrm)
        {
            bool bBddOpen;
            string szMessage;
            ConstantsTypes.StruXmlReadCmi strXmlReadCmiArg = new ConstantsTypes.StruXmlReadCmi(ArgumentsDAO, ClassesDAO);

            try
            {
                strXmlReadCmiArg.Initialize();

                // RensStruXmlReadCmiAmi fills the structure from the arguments and both paths. The
                // flags and counters set below come after it, so they override anything it stored
                // in those fields.
                ClassesDAO.LibraryXml02.RensStruXmlReadCmiAmi(strXmlReadCmiArg, strArgArg, vszPathNameBddMdbSvrArg, vszPathBaseCollaboSvrFrm);

                strXmlReadCmiArg.strReadXml.bFileXmlASupprimer = false;
                strXmlReadCmiArg.strReadXml.bExisteFileXmlRead = false;
                strXmlReadCmiArg.strXMLTPMultisite.bOpenedFileTxtLstXmlGenere = false;
                strXmlReadCmiArg.strReadXml.iTypeTrait = 3;// 3 = lecture fichier XMLTP
                strXmlReadCmiArg.strPrt.vlPrtNoEnreg = 0;// RAZ strPrt.vlPrtNoEnreg
                strXmlReadCmiArg.strTco.vlTcoNoEnreg = 0;// RAZ strTco.vlTcoNoEnreg
                strXmlReadCmiArg.strDatasEnteteXml.vszNoVersionXml = string.Empty;
                strXmlReadCmiArg.bBddOpenGiTempsMdbADO = false;
                strXmlReadCmiArg.strReadXml.szDecimalSeparator = ClassesDAO.CopyLibrary.szGetDecimalSeparator();
                strXmlReadCmiArg.lCpteur = 0;
                // Compteur juste pour la variable fQueryOdbc
                strXmlReadCmiArg.lCpteurBis = -100000;
                strXmlReadCmiArg.lCpteurAdd = 0;

                strXmlReadCmiArg.strXmlWriteTP.lNbreFilesXml = 0;
                strXmlReadCmiArg.strXmlWriteTP.bFileNameXmlDefini = false;
                strXmlReadCmiArg.strXmlWriteTP.bRenvoyerLignesNonRecues = false;


                // Form updates only happen when the main form can be displayed, so the import also
                // runs without it.
                if (ArgumentsDAO.CanFrmMain01BeDisplayed() == true)
                {
                    ArgumentsDAO.CacherControlesFrmMain01();
                    if (strXmlReadCmiArg.strArg.strArgTrait.bCollaboFrm == true)
                    {
                        szMessage = "Travail sur la base de temps";
                    }
                    else
                    {
                        szMessage = "Importer les temps envoyés par les collaborateurs";
                    }
                    ArgumentsDAO.SetTitleInFrmMain01(szMessage);
                }


                // Ouvrir GiTemps.Mdb si c'est un collab
                if (strXmlReadCmiArg.strArg.strArgTrait.bCollaboFrm == true)
                {
                    // In collaborator mode the base counts as open only if OpenBaseGiTempsMdbCmi
                    // set bBddOpenGiTempsMdbADO, which was reset to false above. A failed open
                    // skips all reading.
                    ClassesDAO.LibraryBdd.OpenBaseGiTempsMdbCmi(strXmlReadCmiArg);
                    bBddOpen = strXmlReadCmiArg.bBddOpenGiTempsMdbADO;
                }
                else
                {
                    // In central mode bBddOpen is set true without a check. Clearing TempCollabo
                    // first means the duplicate guard in AjoutEnregInTempCollaboForXmlTP only sees
                    // rows from this run.
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strXmlReadCmiArg.strArg, 3);
                    bBddOpen = true;
                    // Supprimer les anciennes enregs de la tempo pour cette application
                    ClassesDAO.SupprTablesTemp01.SupprTempCollabo(strXmlReadCmiArg.strArg, "IMPORT_XMLTP");
                }

                if (bBddOpen == true)
                {
                    string szProdMdb = null;
                    string szPmdMdb = null;

                    if (strXmlReadCmiArg.strArg.strArgTrait.bCollaboFrm == true)
                    {
                        szProdMdb = "Select * From Production";
                        ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdProdMdb03, szProdMdb, strXmlReadCmiArg.cnnMdbXml);
                        // Each probe records whether a column exists in the Mdb Production table;
                        // AddOneLigneXmlInGiTempsMdb writes the matching columns only when the
                        // flag is true.
                        strXmlReadCmiArg.bRechFieldProNoEnregTacExists = ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregTac");
                        strXmlReadCmiArg.bRechFieldProNoEnregCoaExists = ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strXmlReadCmiArg.rcdProdMdb03, "proNoEnregCoa");
                        strXmlReadCmiArg.bRechFieldProDateFacturationUlterieureExists = ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strXmlReadCmiArg.rcdProdMdb03, "proDateFacturationUlterieure");
                        strXmlReadCmiArg.bRechFieldProLigneAFacturerAnpExists = ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strXmlReadCmiArg.rcdProdMdb03, "proLigneAFacturerAnp");
                        strXmlReadCmiArg.bRechFieldProJustificatifFMExists = ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strXmlReadCmiArg.rcdProdMdb03, "proJustificatifFM");
                        strXmlReadCmiArg.bRechFieldProCommentaireFacturationExists = ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strXmlReadCmiArg.rcdProdMdb03, "proCommentaireFacturation");
                        strXmlReadCmiArg.bRechFieldProLibelleProduitExists = ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strXmlReadCmiArg.rcdProdMdb03, "proLibelleProduit");
                        strXmlReadCmiArg.bRechFieldProForfaitActiviteExists = ClassesDAO.LibraryBdd.bRechFieldInRecordsetADODB(strXmlReadCmiArg.rcdProdMdb03, "proForfaitActivite");

                        // ProdModif stays open across all files, for the inserts done by
                        // MajBaseGiTempsMdbWithLineXml.
                        szPmdMdb = "Select * From ProdModif";
                        ClassesDAO.LibraryBdd.OpenRecordSetADODBWithCnnArg(strXmlReadCmiArg.strArg, strXmlReadCmiArg.rcdPmdMdb03, szPmdMdb, strXmlReadCmiArg.cnnMdbXml);
                    }


                    if (strXmlReadCmiArg.strArg.strArgTrait.bCollaboFrm == true)
                    {
                        // On liste aussi l'intégralité des fichiers Base Local Collab
                        strXmlReadCmiArg.strReadXml.vszXMLPath = strXmlReadCmiArg.vszPathBaseCollaboSvr;
                        LireUnRepertoireXML_TP(strXmlReadCmiArg);

                        // The second directory is the local base path for the site collaborator
                        // code. Both reads share the same open recordsets and counters, so line
                        // numbers continue across the two directories.
                        string szGmdPath = ClassesDAO.CoalaIni.szPathLocalBasesTempsCollCodeCollabo(strXmlReadCmiArg.vszCodeCollaboSiteAmi);
                        strXmlReadCmiArg.strReadXml.vszXMLPath = szGmdPath;
                        LireUnRepertoireXML_TP(strXmlReadCmiArg);
                    }
                    else
                    {
                        strXmlReadCmiArg.strReadXml.vszXMLPath = ClassesDAO.CoalaIni.szPathLocalBasesTemps();
                        LireUnRepertoireXML_TP(strXmlReadCmiArg);
                    }

                    // This post-processing, and closing both Mdb recordsets, only happen when at
                    // least one file passed the existence test.
                    if (strXmlReadCmiArg.strArg.strArgTrait.bCollaboFrm == true && strXmlReadCmiArg.strReadXml.bExisteFileXmlRead == true)
                    {
                        ClassesDAO.RenameFieldMdb01.AffecterChampProNoEnregProTPWithNewVersionADODB(strXmlReadCmiArg.strArg, strXmlReadCmiArg.cnnMdbXml);
                        strXmlReadCmiArg.rcdProdMdb03.Close();
                        strXmlReadCmiArg.rcdPmdMdb03.Close();
                    }
                }

                // Closing depends on bSqlServer, whereas opening depended on bCollaboFrm.
                if (!(strXmlReadCmiArg.bSqlServer))
                {
                    ClassesDAO.LibraryBdd.CloseBaseGiTempsMdbCmi(strXmlReadCmiArg);
                }
                else
                {
                    // Supprimer les enregs temporaires généré par l'application
                    ClassesDAO.SupprTablesTemp01.SupprTempCollabo(strXmlReadCmiArg.strArg, "IMPORT_XMLTP");
                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strXmlReadCmiArg.strArg.strTbaSql);
                }
                // The writer for files to delete is closed only if a step during the run set
                // bFileXmlASupprimer, which was reset to false above.
                if ((strXmlReadCmiArg.strReadXml.bFileXmlASupprimer))
                {
                    strXmlReadCmiArg.SwFileFileASupprimer.Close();
                    strXmlReadCmiArg.SwFileFileASupprimer.Dispose();
                }

                // After the base is closed, the generated-file list is closed. StruEnvoiVersCool
                // then runs EnvoyerFilesXmlTPAilleursLstFileV63 and SupprimerFilesInLstFilev63, in
                // that order.
                ClassesDAO.GenerXmlTP01.CloseFileNameXmlTPInFileTxt(strXmlReadCmiArg.strXMLTPMultisite);
                StruEnvoiVersCool objEnvoiVersCool = new StruEnvoiVersCool(ArgumentsDAO, ClassesDAO);
                objEnvoiVersCool.EnvoyerFilesXmlTPAilleursLstFileV63(strXmlReadCmiArg.strArg);
                objEnvoiVersCool.SupprimerFilesInLstFilev63(strXmlReadCmiArg.strArg);
            }
            catch (Exception exc)
            {
                // The document is released before the dialog appears.
                strXmlReadCmiArg.strReadXml.SetObjXMLDOMCmiToNull();
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(exc, "LancerRecupFichierXML_TP", "", Database.EnumWithArgLineCmde.No);

            }
        }

        /// <summary>
        /// Asks for confirmation before a process that the time files affect. It first deletes any
        /// "_estamp_" file in the local times directory. If that directory holds *.xml files, it
        /// warns that they should be imported first. A "yes" there, or no files at all, leads to a
        /// second reminder. Returns true only if every dialog shown got "yes": two with files, one
        /// without.
        /// </summary>
        public bool bLancerTesteDialogBoxExistenceFichiersTempsXML()
        {
            string szDialogBox;
            bool bLancerTesteDialogBoxExistenceFichiersTempsXMLRet = false;

            bool bExisteFichierTemps = false;
            string szPathEnvFinal = null;
            // Both the stamp check and the XML check use this single local times directory.
            szPathEnvFinal = ClassesDAO.CoalaIni.szPathLocalBasesTemps();
            // Tester s'il existe une estampille finissant par "_estamp_".
            string szFichierEstampille = ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathEnvFinal) + "_estamp_";
            // The stamp is deleted without asking, whatever the answers to the dialogs that
            // follow.
            if ((ClassesDAO.CopyLibraries.bTesteExisteFichierWithFSO(szFichierEstampille, Database.EnumAffDialogException.No)))
            {
                ClassesDAO.CopyLibraries.DetruireFichierFileDeleteAndTest(szFichierEstampille, Database.EnumAffDialogException.No);
            }
            // tester s'il y a des fichiers XML
            if (ClassesDAO.Library.bTesterExistenceFichiersInDirectory(szPathEnvFinal, "*.xml"))
            {
                // Any *.xml file in the directory is enough to show the first warning.
                bExisteFichierTemps = true;
            }
            if ((bExisteFichierTemps))
            {
                szDialogBox = "Attention, des fichiers XML existent dans" + " " + szPathEnvFinal + "\r\n";
                szDialogBox += "Il est recommandé de les importer dans la saisie des temps centralisée avant\r\n";
                szDialogBox += "de lancer ce traitement. Voulez vous continuer ?";

                // The result is reset to false before each question, so answering "no" makes the
                // method return false.
                bLancerTesteDialogBoxExistenceFichiersTempsXMLRet = false;
                if (ClassesDAO.Library.bDialogMess(true, szDialogBox, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bLancerTesteDialogBoxExistenceFichiersTempsXMLRet = true;
                }
            }
            else
            {
                bLancerTesteDialogBoxExistenceFichiersTempsXMLRet = true;
            }
            // The second question is only asked when the first step passed, either with a "yes" or
            // because there were no files.
            if (bLancerTesteDialogBoxExistenceFichiersTempsXMLRet)
            {
                szDialogBox = "Il est conseillé de vérifier que toutes les lignes de temps\r\n";
                szDialogBox += "ont été envoyées et importées dans la facturation.\r\n";
                szDialogBox += "Voulez vous continuer ?";

                bLancerTesteDialogBoxExistenceFichiersTempsXMLRet = false;
                if (ClassesDAO.Library.bDialogMess(true, szDialogBox, "Sage Gestion Cabinet Experts", ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
                {
                    bLancerTesteDialogBoxExistenceFichiersTempsXMLRet = true;
                }
            }

            return bLancerTesteDialogBoxExistenceFichiersTempsXMLRet;
        }
    }
}
