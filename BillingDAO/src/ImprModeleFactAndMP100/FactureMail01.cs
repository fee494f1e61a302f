/*
 * Sends invoices that are already printed or posted by email, one record at a time, and fills
 * blank per-entity mail texts with built-in defaults. LancerEnvoyerFacturesParMail (directly or
 * through LancerEnvoyerFacturesParMailWithStruArg) resets a StruImprFactures with
 * LoadStruImprFactures, opens the database and walks the invoice recordset. For each row it fills
 * the structure's sub-records, settles the PDF file names and generates missing PDFs, then calls
 * EnvoyerOneFactureParMail. That method checks the PDF, signature and address, and hands over to
 * EnvoyerFichierPDFFactureParMail, which substitutes placeholders, writes the send XML and runs
 * the external sender. The StruImprFactures passed by ref is the state these steps share. Results
 * and failures are written as messages through EcrireMessErrorFactureParMail.
 */
namespace BillingDAO.ImprModeleFactAndMP100
{
    using System;
    using ADODB;
    using BillingDAO.ConstantsTypes;
    using BillingDAO.ConstantsTypes.Enums;
    using BillingDAO.Libraries;
    using BillingDAO.LibrariesBdd;
    using BillingDAO.Tables;
    using Microsoft.VisualBasic;
    using CalneLia.BillingCore.Database;
    using System.IO;
    using BillingDAO;
    using Convert = System.Convert;

    /// <summary>
    /// Holds the two context objects given to the constructor and helpers built from them; the
    /// methods keep no per-invoice state in fields, as everything per invoice travels in the
    /// StruImprFactures argument.
    /// </summary>
    public class FactureMail01
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }

        /// <summary>
        /// Writer used here only by InitialiserObjetCorpsMailFactureMailOneEntite to save the
        /// completed TableDossierMail record.
        /// </summary>
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private RazStructTables RazStructTables { get; set; }

        /// <summary>
        /// The same ArgumentsDAO and ClassesDAO go to ReecritAjoutEnreg01, so record updates run
        /// against the context this class reads from.
        /// </summary>
        public FactureMail01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.RazStructTables = new RazStructTables();
        }

        /// <summary>
        /// Default for vszDmaNomFactureMailFacture; it is the word put in place of
        /// &lt;NomFactureAvoir&gt; when the invoice total is zero or positive.
        /// </summary>
        public string szRenvNomFactureMailFactureMail()
        {
            var szRenvNomFactureMailFactureMailRet = "notre note d’honoraire";

            return szRenvNomFactureMailFactureMailRet;
        }

        /// <summary>
        /// Default for vszDmaNomAvoirMailFacture; it replaces &lt;NomFactureAvoir&gt; when the
        /// invoice total is negative.
        /// </summary>
        public string szRenvNomAvoirMailFactureMail()
        {
            var szRenvNomAvoirMailFactureMailRet = "votre avoir";

            return szRenvNomAvoirMailFactureMailRet;
        }

        /// <summary>
        /// Default subject; it has no placeholders, so substitution only encodes line breaks in it.
        /// </summary>
        public string szRenvObjetMailFactureMail()
        {
            var szRenvObjetMailFactureMailRet = "Envoi de mail avec facture en pièce jointe";

            return szRenvObjetMailFactureMailRet;
        }

        /// <summary>
        /// Default body template whose tokens are replaced per invoice by
        /// RenvChaineWithVariablesSubstituees; with number F-0042 the line becomes "...ci-joint
        /// notre note d’honoraire n°F-0042 correspondant au mois de &lt;month&gt; &lt;year&gt;."
        /// </summary>
        public string szRenvCorpsMailFactureMail()
        {
            // Tokens must match the replacement keys character for character, since every Replace
            // in RenvChaineWithVariablesSubstituees uses CompareMethod.Binary (case-sensitive).
            var szRenvCorpsMailFactureMailRet = "Bonjour,\r\n\r\n" +
                                                "Je vous prie de bien vouloir trouver ci-joint " + "<NomFactureAvoir>" + " n°" +
                                                "<NumeroFacture>" + " correspondant au mois de " +
                                                "<MoisFactureLettre>" + " " + "<AnneeFacture>" + ".\r\n\r\n" +
                                                "Vous en souhaitant bonne réception" + "\r\n\r\n" +
                                                "Sincères salutations" + "\r\n\r\n";

            return szRenvCorpsMailFactureMailRet;
        }

        /// <summary>
        /// Rewrites strImprFacturesArg.szChaineSubstituee in place: the caller loads a template
        /// into it, this method replaces the four placeholders with values from strFac, strFai and
        /// strDmaEntite, then encodes line breaks as %0A. The caller must copy the result out
        /// before loading the next template into the same field.
        /// </summary>
        private void RenvChaineWithVariablesSubstituees(ref StruImprFactures strImprFacturesArg)
        {
            // State "H" marks a record that has no invoice number to show, so the fixed wording
            // replaces <NumeroFacture> in place of vszFacNumeroPiece.
            if (this.ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "H")
            {
                strImprFacturesArg.szChaineSubstituee =
                    Strings.Replace(strImprFacturesArg.szChaineSubstituee,
                                    "<NumeroFacture>",
                                    "Prélèvement hors facture",
                                    Compare: CompareMethod.Binary);
            }
            else
            {
                strImprFacturesArg.szChaineSubstituee =
                    Strings.Replace(strImprFacturesArg.szChaineSubstituee,
                                    "<NumeroFacture>",
                                    strImprFacturesArg.strFac.vszFacNumeroPiece,
                                    Compare: CompareMethod.Binary);
            }

            // Year and month both come from vFacDate, so the month wording in the mail follows the
            // invoice date and not the send date.
            strImprFacturesArg.szChaineSubstituee =
                Strings.Replace(strImprFacturesArg.szChaineSubstituee,
                                "<AnneeFacture>",
                                this.ClassesDAO.Library.szRenvoieAnneeAAAA(strImprFacturesArg.strFac.vFacDate),
                                Compare: CompareMethod.Binary);

            strImprFacturesArg.szChaineSubstituee =
                Strings.Replace(strImprFacturesArg.szChaineSubstituee,
                                "<MoisFactureLettre>",
                                this.ClassesDAO.Library.szRenvNomMois(strImprFacturesArg.strFac.vFacDate, true),
                                Compare: CompareMethod.Binary);

            // The sign of the printed total picks the label: a total of 150 uses
            // vszDmaNomFactureMailFacture, -150 uses vszDmaNomAvoirMailFacture, and exactly 0
            // takes the invoice branch.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFai.vlfFaiMontantTotalHT) >= 0)
            {
                strImprFacturesArg.szChaineSubstituee =
                    Strings.Replace(strImprFacturesArg.szChaineSubstituee,
                                    "<NomFactureAvoir>",
                                    strImprFacturesArg.strDmaEntite.vszDmaNomFactureMailFacture,
                                    Compare: CompareMethod.Binary);
            }
            else
            {
                strImprFacturesArg.szChaineSubstituee =
                    Strings.Replace(strImprFacturesArg.szChaineSubstituee,
                                    "<NomFactureAvoir>",
                                    strImprFacturesArg.strDmaEntite.vszDmaNomAvoirMailFacture,
                                    Compare: CompareMethod.Binary);
            }

            // CRLF is replaced first so one Windows line break becomes a single %0A; with the
            // lone-CR and lone-LF passes first, "A\r\nB" would become "A%0A%0AB". Line breaks
            // inside substituted values are encoded as well, since these passes run last.
            strImprFacturesArg.szChaineSubstituee =
                Strings.Replace(strImprFacturesArg.szChaineSubstituee, "\r\n", "%0A", Compare: CompareMethod.Binary);
            strImprFacturesArg.szChaineSubstituee =
                Strings.Replace(strImprFacturesArg.szChaineSubstituee, "\r", "%0A", Compare: CompareMethod.Binary);
            strImprFacturesArg.szChaineSubstituee =
                Strings.Replace(strImprFacturesArg.szChaineSubstituee, "\n", "%0A", Compare: CompareMethod.Binary);
        }

        /// <summary>
        /// Completes the mail settings of one entity: it finds the Dossiers record by code, then
        /// its TableDossierMail record, fills each blank text with its default and writes the
        /// record back. Non-blank texts are kept as they are.
        /// </summary>
        public void InitialiserObjetCorpsMailFactureMailOneEntite(ref StruArg strArgArg, string szCodeEntiteArg)
        {
            var strDosSearch = new TableDossiers();
            var strDmaSearch = new TableDossierMail();

            // Only the code is set on the search record; the lookup is expected to fill
            // vlDosNoEnreg and vszDosGuid, which are read further down.
            strDosSearch.vszDosCodeDossier = szCodeEntiteArg;
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strArgArg, strDosSearch);

            // The mail record is keyed by the folder record number found just above, so this
            // lookup must follow the Dossiers one.
            strDmaSearch.vlDmaNoEnregDos = strDosSearch.vlDosNoEnreg;
            this.ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(strArgArg, strDmaSearch);

            // A field counts as blank when its szNullVide form has length 0; each of the six
            // checks follows this rule independently, so one entity can mix custom and default
            // texts.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strDmaSearch.vszDmaTexteObjetMailFacture)) == 0)
            {
                strDmaSearch.vszDmaTexteObjetMailFacture = this.szRenvObjetMailFactureMail();
            }

            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strDmaSearch.vszDmaTexteCorpsMailFacture)) == 0)
            {
                strDmaSearch.vszDmaTexteCorpsMailFacture = this.szRenvCorpsMailFactureMail();
            }

            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strDmaSearch.vszDmaNomFactureMailFacture)) == 0)
            {
                strDmaSearch.vszDmaNomFactureMailFacture = this.szRenvNomFactureMailFactureMail();
            }

            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strDmaSearch.vszDmaNomAvoirMailFacture)) == 0)
            {
                strDmaSearch.vszDmaNomAvoirMailFacture = this.szRenvNomAvoirMailFactureMail();
            }

            // Texts for statements and reminders take their defaults from RelevesRelances04 and
            // not from this class.
            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strDmaSearch.vszDmaTexteObjetMailRelRel)) == 0)
            {
                strDmaSearch.vszDmaTexteObjetMailRelRel = this.ClassesDAO.RelevesRelances04.szRenvObjetMailRelRelMail();
            }

            if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strDmaSearch.vszDmaTexteCorpsMailRelRel)) == 0)
            {
                strDmaSearch.vszDmaTexteCorpsMailRelRel = this.ClassesDAO.RelevesRelances04.szRenvCorpsMailRelRelMail();
            }

            // The keys are set again just before the update, so the write is tied to this folder's
            // record number and GUID whatever the lookup left in them.
            strDmaSearch.vlDmaNoEnregDos = strDosSearch.vlDosNoEnreg;
            strDmaSearch.vszDmaRefGuidDos = strDosSearch.vszDosGuid;
            this.ReecritAjoutEnreg01.bUpdateEnregTableDossierMail(strArgArg, ref strDmaSearch, ref strDosSearch);
        }

        /// <summary>
        /// Runs InitialiserObjetCorpsMailFactureMailOneEntite for every folder code the query
        /// returns, inside one open/close of the database.
        /// </summary>
        public void InitialiserObjetCorpsMailFactureMailAllEntites(ref StruArg strArgArg)
        {
            var rcdDOSADO = new Recordset();

            // The numeric argument 3 and the enum flags are passed unchanged to
            // OuvrirBaseSqlServerADO; errors on opening show a dialog without ending the program.
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

            // Keeps only folders whose dosCabinetEntite equals 1; a NULL is read as 0 by IsNull,
            // so those rows are left out.
            this.ClassesDAO.LibraryBdd.OpenRecordSetADODB(rcdDOSADO,
                                                                  "Select dosCodeDossier From Dossiers As Dos01" +
                                                                  Strings.Space(1) + "Where" + Strings.Space(1) +
                                                                  "IsNull(Dos01.dosCabinetEntite, 0) = 1", strArgArg);

            // With no rows the loop is skipped and the code goes straight to closing.
            if (rcdDOSADO.RecordCount > 0)
            {
                var bQuitterR = false;
                while (!bQuitterR)
                {
                    if (!rcdDOSADO.EOF)
                    {
                        this.InitialiserObjetCorpsMailFactureMailOneEntite(ref strArgArg,
                                                                           this.ClassesDAO.LibraryBdd
                                                                               .vszNullValueDbADODB(rcdDOSADO,
                                                                                                    "dosCodeDossier"));
                        // Without MoveNext the EOF test would never become true and the same
                        // entity would be processed forever.
                        rcdDOSADO.MoveNext();
                    }
                    else
                    {
                        bQuitterR = true;
                    }
                }
            }

            // The recordset is closed before the connection it depends on.
            rcdDOSADO.Close();
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
        }

        /// <summary>
        /// Builds one message and adds it to the error table under vszCodeAppliCptaImprFact. The
        /// optional header names the folder and the invoice, and the optional footer states that
        /// sending failed. Example with both flags on: "Dossier X (D01). Facture
        /// F-0042.\r\n&lt;message&gt;\r\nImpossible d'envoyer la facture par mail." Success notices
        /// are also written through this method.
        /// </summary>
        private void EcrireMessErrorFactureParMail(ref StruImprFactures strImprFacturesArg,
                                                   string               szMessArg,
                                                   bool                 bEnteteMessErrArg,
                                                   bool                 bFinMessErrArg)
        {
            string szMessHeadErrorLoc;
            if (bEnteteMessErrArg)
            {
                szMessHeadErrorLoc = "Dossier " +
                                     this.ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNomDossier);

                szMessHeadErrorLoc = szMessHeadErrorLoc + " (" +
                                     this.ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier);
                szMessHeadErrorLoc               = szMessHeadErrorLoc + ")." + Strings.Space(1);
                // For state "H" the header shows the fixed wording instead of an invoice number,
                // the same rule as for <NumeroFacture>.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) == "H")
                {
                    szMessHeadErrorLoc = szMessHeadErrorLoc + "Prélèvement hors facture";
                }
                else
                {
                    szMessHeadErrorLoc = szMessHeadErrorLoc + "Facture " +
                                         this.ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac
                                                                                    .vszFacNumeroPiece);
                }

                szMessHeadErrorLoc = szMessHeadErrorLoc + ".";
            }
            else
            {
                // With no header, the message starts directly with szMessArg and no leading line
                // break.
                szMessHeadErrorLoc = "";
            }

            string szMessEndErrorLoc;
            if (bFinMessErrArg)
            {
                szMessEndErrorLoc = "Impossible d'envoyer la facture par mail.";
            }
            else
            {
                szMessEndErrorLoc = "";
            }

            // The separator is added only after a non-empty header, so a message without header
            // does not start with a blank line.
            if (szMessHeadErrorLoc != "")
            {
                szMessHeadErrorLoc = szMessHeadErrorLoc + "\r\n";
            }

            szMessHeadErrorLoc = szMessHeadErrorLoc + szMessArg;
            if (szMessEndErrorLoc != "")
            {
                szMessHeadErrorLoc = szMessHeadErrorLoc + "\r\n" + szMessEndErrorLoc;
            }

            // The text is stored and not shown, so every check failure in this class reaches the
            // user through the error table.
            this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg,
                                                                        strImprFacturesArg.strArg.strArgConst
                                                                            .vszCodeAppliCptaImprFact,
                                                                        szMessHeadErrorLoc);
        }

        /// <summary>
        /// Copies the content of the send errors text file into the error table with the
        /// folder/invoice header. A missing or zero-length file adds nothing.
        /// </summary>
        private void SendContentErreursTxtToTableErreurs(ref StruImprFactures    strImprFacturesArg,
                                                         ref ClsEnvoiFactMail01 clsEnvoiFactMail01Arg)
        {
            var szContentErreursFormTxtLoc = "";
            try
            {
                if (File.Exists(clsEnvoiFactMail01Arg.gvszPathFileNameErreursTxt))
                {
                    if (new FileInfo(clsEnvoiFactMail01Arg.gvszPathFileNameErreursTxt).Length > 0)
                    {
                        // Read only when the file exists and has a length above 0; a file holding
                        // only white space is read but not logged, because of the
                        // IsNullOrWhiteSpace test below.
                        szContentErreursFormTxtLoc = File.ReadAllText(clsEnvoiFactMail01Arg.gvszPathFileNameErreursTxt);
                    }
                }
            }
            catch (Exception e)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "SendContentErreursTxtToTableErreurs",
                                                                                  "Erreur",
                                                                                  EnumWithArgLineCmde.Yes,
                                                                                  EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                // After a read failure the buffer is emptied, so the finally block logs nothing
                // from a partial read.
                szContentErreursFormTxtLoc = "";
            }
            finally
            {
                // The finally block runs after both the normal and the catch path, and logs only
                // when real text was read.
                if (!string.IsNullOrWhiteSpace(szContentErreursFormTxtLoc))
                {
                    this.EcrireMessErrorFactureParMail(ref strImprFacturesArg,
                                                       szContentErreursFormTxtLoc,
                                                       bEnteteMessErrArg: true,
                                                       bFinMessErrArg: false);
                }
            }
        }

        /// <summary>
        /// Prepares one send and runs it. The subject and body are built from the entity templates,
        /// all mail options are copied onto a ClsEnvoiFactMail01, the XML is written and the
        /// external sender is started. The result is recorded as a traceability row and messages.
        /// Any exception is reported with the recipient address in the caption.
        /// </summary>
        private void EnvoyerFichierPDFFactureParMail(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                var clsEnvoiFactMail01 = new ClsEnvoiFactMail01(this.ArgumentsDAO, this.ClassesDAO);
                var typErrorEnd = EnumEndPrgException.Yes;

                // Subject and body share the buffer szChaineSubstituee: each template is loaded,
                // substituted and copied out before the next one is loaded, so the order of these
                // three-line groups matters.
                strImprFacturesArg.szChaineSubstituee = strImprFacturesArg.strDmaEntite.vszDmaTexteObjetMailFacture;
                this.RenvChaineWithVariablesSubstituees(ref strImprFacturesArg);
                clsEnvoiFactMail01.gszObjet = strImprFacturesArg.szChaineSubstituee;

                strImprFacturesArg.szChaineSubstituee = strImprFacturesArg.strDmaEntite.vszDmaTexteCorpsMailFacture;
                this.RenvChaineWithVariablesSubstituees(ref strImprFacturesArg);
                clsEnvoiFactMail01.gszCorps = strImprFacturesArg.szChaineSubstituee;

                // The e-invoice text is appended after substitution, so placeholders and line
                // breaks from TexteMailFactureElectro.txt are sent as read. It is added only when
                // the invoice is compatible and its viFacPdfFactureElectronique flag is set.
                if ((this.ClassesDAO.ImprFact04.IsFactureCompatibleFactureElectro(ref strImprFacturesArg.strFac))
                    && (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacPdfFactureElectronique)))
                {
                    clsEnvoiFactMail01.gszCorps =
                        clsEnvoiFactMail01.gszCorps + "\r\n" + this.GetTexteMailFactureElectroTxt(ref strImprFacturesArg);
                }

                clsEnvoiFactMail01.gszAdresseMail = strImprFacturesArg.szAdresseMail;
                clsEnvoiFactMail01.gszPathFileNamePdf = strImprFacturesArg.szPathFileNamePdf;
                clsEnvoiFactMail01.gvszPoliceCaracteresCorpsMailFacture =
                    strImprFacturesArg.strDmaEntite.vszDmaPoliceCaracteresCorpsMailFacture;
                clsEnvoiFactMail01.gvlfTailleCaracteresCorpsMailFacture =
                    strImprFacturesArg.strDmaEntite.vlfDmaTailleCaracteresCorpsMailFacture;
                // Whether the mail is shown before sending: when bEnvoiOneFactureParMail is false
                // or the user chose invoices in the form, the entity flag
                // viDmaVisualiserMailFactureAvantEnvoiDepuisGroupe decides; otherwise (one
                // invoice, no form) the mail is shown.
                if ((!this.ClassesDAO.ImprFact01.bEnvoiOneFactureParMail(ref strImprFacturesArg)) ||
                    strImprFacturesArg.bChoisirFacturesMailWithForm)
                {
                    if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strDmaEntite
                                                                                .viDmaVisualiserMailFactureAvantEnvoiDepuisGroupe))
                    {
                        clsEnvoiFactMail01.gbMethodIsToShow = true;
                    }
                    else
                    {
                        clsEnvoiFactMail01.gbMethodIsToShow = false;
                    }
                }
                else
                {
                    clsEnvoiFactMail01.gbMethodIsToShow = true;
                }

                // The address check option comes from the
                // FactureSetParamEnvoiParMailVerifierAdresseMail parameter, converted from boolean
                // to integer for ClsEnvoiFactMail01; EnumCloseDatabase.Yes is passed with the
                // lookup.
                clsEnvoiFactMail01.gviCheckedRecipientsEmailFacture =
                    this.ClassesDAO.Library.iRenvIntegerWithBoolean(this.ClassesDAO.ParametreGI03
                                                                        .bRechBooleanParameterWithJalterio(EnumJalterioCodeParametre
                                                                                                          .FactureSetParamEnvoiParMailVerifierAdresseMail,
                                                                                                      EnumCloseDatabase
                                                                                                          .Yes));
                // Priority, receipt and read-receipt flags and the signature path are copied from
                // strDmaEntite as they are; the signature file was already checked in
                // EnvoyerOneFactureParMail.
                clsEnvoiFactMail01.gviPrioriteHauteMailFacture =
                    strImprFacturesArg.strDmaEntite.viDmaPrioriteHauteMailFacture;
                clsEnvoiFactMail01.gviAccuseReceptionMailFacture =
                    strImprFacturesArg.strDmaEntite.viDmaAccuseReceptionMailFacture;
                clsEnvoiFactMail01.gviAccuseLectureMailFacture =
                    strImprFacturesArg.strDmaEntite.viDmaAccuseLectureMailFacture;
                clsEnvoiFactMail01.gvszPathFileNameSignatureMailFacture =
                    strImprFacturesArg.strDmaEntite.vszDmaPathFileNameSignatureMailFacture;
                clsEnvoiFactMail01.UserIDCoala          = strImprFacturesArg.strArg.GetUserIdCoalaFrm();
                clsEnvoiFactMail01.ServeurName          = strImprFacturesArg.strArg.strTbaSql.strSqlSvr.vszServeurSvrFrm;
                // A false result means nothing was handed to the sender; it leads to the
                // "préparation" message below, and no XML cleanup is attempted.
                var bGenerFileXmlLoc = clsEnvoiFactMail01.bGenererFileXmlForEnvoiMail(typErrorEnd);
                if (bGenerFileXmlLoc)
                {
                    // The XML path is quoted before being passed to the executable, so a path with
                    // spaces stays one argument.
                    var szPathNomFileXmlLoc =
                        this.ClassesDAO.Library.szEntourerChaineWithGuillemets(clsEnvoiFactMail01.gszPathFileNameXml);
                    if (new ExportDossierCoala01(this.ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR).bExecuterSendMailGesCabExe(szPathNomFileXmlLoc))
                    {
                        //--- traçabilité
                        var szRequSQLLoc = "EXECUTE procGIAddEnregInFactureMail ";
                        // The procedure call takes, in order, the user id, the invoice record
                        // number and the recipient address; it runs only when the sender reported
                        // success.
                        szRequSQLLoc += this.ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strArg
                                                                                    .GetUserIdCoalaFrm(), true);
                        szRequSQLLoc += this.ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac
                                                                                         .vlFacNoEnreg, true);
                        szRequSQLLoc += this.ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.szAdresseMail, false);
                        
                        this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequSQLLoc,
                                                                           strImprFacturesArg.strArg.strTbaSql,
                                                                           EnumAffDialogException.No, CalneLia.BillingCore.Database.EnumEndPrgException.No, BillingDAO.ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                    
                        // The sender's errors file is imported even after a successful run, so
                        // warnings written by it still reach the error table.
                        this.SendContentErreursTxtToTableErreurs(ref strImprFacturesArg, ref clsEnvoiFactMail01);

                        // The success notice is logged only in group mode or form mode; a single
                        // direct send adds no notice.
                        if ((!this.ClassesDAO.ImprFact01.bEnvoiOneFactureParMail(ref strImprFacturesArg)) ||
                            strImprFacturesArg.bChoisirFacturesMailWithForm)
                        {
                            string szMessInfoEnvoiEmailFactureLoc =
                                "Envoi par mail réalisé vers : " + strImprFacturesArg.szAdresseMail + ".";

                            this.EcrireMessErrorFactureParMail(ref strImprFacturesArg,
                                                               szMessInfoEnvoiEmailFactureLoc,
                                                               bEnteteMessErrArg: true,
                                                               bFinMessErrArg: false);
                        }
                    }
                    else
                    {
                        // On a failed run the errors file is imported first, so its detail comes
                        // before the "exécution" message in the table.
                        this.SendContentErreursTxtToTableErreurs(ref strImprFacturesArg, ref clsEnvoiFactMail01);

                        string szMessInfoEnvoiEmailFactureLoc =
                            "Erreur (exécution). L'envoi par mail n'a pu être réalisé vers : " +
                            strImprFacturesArg.szAdresseMail + ".";

                        this.EcrireMessErrorFactureParMail(ref strImprFacturesArg,
                                                           szMessInfoEnvoiEmailFactureLoc,
                                                           bEnteteMessErrArg: true,
                                                           bFinMessErrArg: false);
                    }

                    // The XML file is deleted after the run unless GetCoalaEnDevFrm() returns
                    // true, in which case it is kept on disk.
                    if (!strImprFacturesArg.strArg.GetCoalaEnDevFrm())
                    {
                        this.ClassesDAO.CopyLibraries.DetruireFichierWithTest(clsEnvoiFactMail01.gszPathFileNameXml);
                    }
                }
                else
                {
                    string szMessInfoEnvoiEmailFactureLoc =
                        "Erreur (préparation). L'envoi par mail n'a pu être réalisé vers : " +
                        strImprFacturesArg.szAdresseMail + ".";

                    this.EcrireMessErrorFactureParMail(ref strImprFacturesArg,
                                                       szMessInfoEnvoiEmailFactureLoc,
                                                       bEnteteMessErrArg: true,
                                                       bFinMessErrArg: false);
                }
            }
            catch (Exception e)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "EnvoyerFichierPDFFactureParMail",
                                                                                  "Erreur " + strImprFacturesArg.szAdresseMail,
                                                                                  EnumWithArgLineCmde.Yes,
                                                                                  EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Looks for the e-invoice mail text in the local templates folder first and falls back to
        /// the global one when the local read gives "". A file that exists but is empty also causes
        /// the fallback.
        /// </summary>
        private string GetTexteMailFactureElectroTxt(ref StruImprFactures strImprFacturesArg)
        {
            var szTxtAdd = this.ReadTexteMailFactureElectro(ref strImprFacturesArg, true);
            if (szTxtAdd == "")
            {
                szTxtAdd = this.ReadTexteMailFactureElectro(ref strImprFacturesArg, false);
            }

            return szTxtAdd;
        }

        /// <summary>
        /// Builds the path &lt;templates folder&gt;\TexteMailFactureElectro.txt; szRajouteAntiBarre
        /// makes sure the folder and the file name are joined by a backslash.
        /// </summary>
        private string ReadTexteMailFactureElectro(ref StruImprFactures strImprFacturesArg, bool bLocalArg)
        {
            string szPathFileNameTxt;
            if (bLocalArg)
            {
                szPathFileNameTxt = this.ClassesDAO.CoalaIni.szPathLocalModelesGi2Factures();
            }
            else
            {
                szPathFileNameTxt = this.ClassesDAO.CoalaIni.szPathGlobalModelesGi2Factures();
            }

            szPathFileNameTxt = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(szPathFileNameTxt) +
                                "TexteMailFactureElectro.txt";
            return this.ReadTexteMailFactureElectro(ref strImprFacturesArg, szPathFileNameTxt);
        }

        /// <summary>
        /// Returns the whole file content, or "" when the file is missing or the read fails, after
        /// reporting the exception.
        /// </summary>
        private string ReadTexteMailFactureElectro(ref StruImprFactures strImprFacturesArg, string pathFileNameTxt)
        {
            var szTexteFileRet = "";

            try
            {
                if (File.Exists(pathFileNameTxt))
                {
                    szTexteFileRet = File.ReadAllText(pathFileNameTxt);
                }
            }
            catch (Exception e)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "ReadTexteMailFactureElectro", "Erreur",
                                                                                  EnumWithArgLineCmde.Yes,
                                                                                  EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
                szTexteFileRet = "";
            }

            return szTexteFileRet;
        }

        /// <summary>
        /// Message logged when the recipient address is empty in group or form mode.
        /// </summary>
        public string szRenvMailForFactureNonRenseignee()
        {
            var szRenvMailForFactureNonRenseigneeRet = "L'adresse mail est non renseignée ou invalide. Veuillez vérifier cette donnée" + 
                                                       " dans l'onglet 'Informations client...' de la mission.";
            
            return szRenvMailForFactureNonRenseigneeRet;
        }

        /// <summary>
        /// Runs the pre-send checks in order (PDF exists and has content, entity mail settings
        /// reloaded, signature file exists if set, address chosen and not empty), with bOKToSend
        /// gating each step. Only the first failing check writes a message with header and footer,
        /// and the send runs only if all pass.
        /// </summary>
        private void EnvoyerOneFactureParMail(ref StruImprFactures strImprFacturesArg)
        {
            try
            {
                string szMessInfoEnvoiEmailFactureLoc;
                var bOKToSend = true;

                // vérifier que le PDF est généré --> message pour l'utilisateur
                if (bOKToSend && (!this.ClassesDAO.Library.bTesteExisteFichierTailleWithFileInfo(strImprFacturesArg.szPathFileNamePdf, EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog)))
                {
                    bOKToSend = false;
                    szMessInfoEnvoiEmailFactureLoc = "Le fichier PDF (" + strImprFacturesArg.szPathFileNamePdf +
                                                     ") n'a pas été généré pour cette facture.";

                    this.EcrireMessErrorFactureParMail(ref strImprFacturesArg, szMessInfoEnvoiEmailFactureLoc,
                                                       bEnteteMessErrArg: true,
                                                       bFinMessErrArg: true);
                }

                // si bOKToSend on récupère à nouveau la signature --> pour la suite
                if (bOKToSend)
                {
                    // The entity mail settings are reloaded from the group's folder number, so
                    // strDmaEntite holds the texts and options that
                    // EnvoyerFichierPDFFactureParMail reads.
                    strImprFacturesArg.strDmaEntite.vlDmaNoEnregDos = strImprFacturesArg.strGrpFac.vlGrpNoEnregDos;
                    this.ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(strImprFacturesArg.strArg,
                                                                               strImprFacturesArg.strDmaEntite);
                }

                // vérifier que le fichier de la signature existe --> message pour l'utilisateur (NB: dmapathfilenamesignaturemailfacture peut être vide)
                if (bOKToSend && (Strings.Len(
                                      this.ClassesDAO.CopyLibrary.szNullVide(
                                          strImprFacturesArg.strDmaEntite.vszDmaPathFileNameSignatureMailFacture)) != 0))
                {
                    // Only a non-empty signature path is checked; an empty path skips the check
                    // and the mail goes out without a signature file.
                    if (!this.ClassesDAO.Library.bTesteExisteFichierTaille(strImprFacturesArg.strDmaEntite
                                                                               .vszDmaPathFileNameSignatureMailFacture,
                                                                           EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog))
                    {
                        bOKToSend = false;
                        szMessInfoEnvoiEmailFactureLoc = "Le fichier de signature du mail n'existe pas (";
                        szMessInfoEnvoiEmailFactureLoc +=
                            strImprFacturesArg.strDmaEntite.vszDmaPathFileNameSignatureMailFacture;
                        szMessInfoEnvoiEmailFactureLoc += ").";
                        this.EcrireMessErrorFactureParMail(ref strImprFacturesArg, szMessInfoEnvoiEmailFactureLoc,
                                                           bEnteteMessErrArg: true,
                                                           bFinMessErrArg: true);
                    }
                }

                if (bOKToSend)
                {
                    // The address starts as the folder email and is replaced by the mail record's
                    // vszDmaAdresseEmailFacture when that is not empty; a folder with both set
                    // uses the mail record's address.
                    strImprFacturesArg.szAdresseMail = strImprFacturesArg.strDos.vszDosEmail;

                    strImprFacturesArg.strDmaDossier.vlDmaNoEnregDos = strImprFacturesArg.strDos.vlDosNoEnreg;
                    this.ClassesDAO.RechEnregTables.bRechEnregTableDossierMail(strImprFacturesArg.strArg,
                                                                               strImprFacturesArg.strDmaDossier);
                    if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg
                                                                               .strDmaDossier
                                                                               .vszDmaAdresseEmailFacture)) != 0)
                    {
                        strImprFacturesArg.szAdresseMail = strImprFacturesArg.strDmaDossier.vszDmaAdresseEmailFacture;
                    }

                    // The empty-address check runs only in group or form mode; a single direct
                    // send goes on with an empty address, and there the mail is shown before
                    // sending, as chosen in EnvoyerFichierPDFFactureParMail.
                    if ((!this.ClassesDAO.ImprFact01.bEnvoiOneFactureParMail(ref strImprFacturesArg)) ||
                        strImprFacturesArg.bChoisirFacturesMailWithForm)
                    {
                        // vérifier que le mail est renseigné --> message pour l'utilisateur
                        if (Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.szAdresseMail)) == 0)
                        {
                            bOKToSend = false;
                            szMessInfoEnvoiEmailFactureLoc = this.szRenvMailForFactureNonRenseignee();
                            this.EcrireMessErrorFactureParMail(ref strImprFacturesArg, szMessInfoEnvoiEmailFactureLoc,
                                                               bEnteteMessErrArg: true,
                                                               bFinMessErrArg: true);
                        }
                    }
                }

                if (bOKToSend)
                {
                    this.EnvoyerFichierPDFFactureParMail(ref strImprFacturesArg);
                }
            }
            catch (Exception e)
            {
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "EnvoyerOneFactureParMail", "",
                                                                                  EnumWithArgLineCmde.No,
                                                                                  EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Asks for confirmation, then sends every printed or posted invoice without form
        /// selection. The first load is used only to read vlNoEnregFacImprFrm: when it is 0 (no
        /// single invoice given) the default answer is Yes. LancerEnvoyerFacturesParMail reloads
        /// the structure itself.
        /// </summary>
        public void LancerEnvoyerFacturesParMailWithStruArg(StruArg strArgArg)
        {
            var strImprFacturesLoc = new StruImprFactures(this.ArgumentsDAO, this.ClassesDAO);
            
            //--- Load + possible traduction des formats de facture
            this.LoadStruImprFactures(ref strImprFacturesLoc, ref strArgArg, false, false, null);

            bool bDefButtonYes;
            if (this.ClassesDAO.CopyLibrary.lNullZero(strImprFacturesLoc.vlNoEnregFacImprFrm) == 0)
            {
                bDefButtonYes = true;
            }
            else
            {
                bDefButtonYes = false;
            }

            string szMessMessageDialogError = "Confirmez-vous l'envoi des factures par mail ?\r\n";
            szMessMessageDialogError += "Cela concernera toutes les factures imprimées ou comptabilisées. ";
            szMessMessageDialogError += "Aucune sélection de factures et aucun contôle des adresses email ne sera proposé.";

            // On Yes the send runs with form selection off and no invoice number passed.
            if (this.ClassesDAO.Library.bDialogMess(bDefButtonYes, szMessMessageDialogError, "", BillingDAO.ConstantsTypes.EnumDefaultButtonMsgBoxYesNo.Yes))
            {
                this.LancerEnvoyerFacturesParMail(ref strArgArg, false, false, null);
            }
            else
            {
                // On No the error table for this application code is emptied, in its own
                // open/close of the database.
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strArgArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);
                this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strArgArg, strArgArg.strArgConst.vszCodeAppliCptaImprFact);
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strArgArg.strTbaSql);
            }
        }

        /// <summary>
        /// Resets the structure and loads the billing settings, then chooses the invoice number.
        /// RensNoEnregFacImprForStruImprFactures sets it unless bWithNoEnregFacInArgsArg is true;
        /// in that case the argument is used, going through lNullZero.
        /// </summary>
        private void LoadStruImprFactures(ref StruImprFactures strImprFacturesArg,
                                          ref StruArg          strArgArg,
                                          bool                 bChoisirFacturesMailWithFormArg,
                                          bool                 bWithNoEnregFacInArgsArg,
                                          int?                 vlNoEnregFacFrmArg)
        {
            //* reset
            strImprFacturesArg = new StruImprFactures(this.ArgumentsDAO, this.ClassesDAO);
            // The structure is rebuilt and initialised before strArg is copied in, so nothing from
            // an earlier run remains.
            strImprFacturesArg.Initialize();
            
            //* le fichier XML est chargé dans le StruArg*
            strImprFacturesArg.strArg = strArgArg;
            this.ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesArg, true, true,
                                                                                    EnumLoadFileXml.Yes);
            strImprFacturesArg.RechActivationHorodatageFactures(true, true);
            // The code 12 and the two RechActivationHorodatageFactures flags are passed as they
            // are to the billing helpers.
            strImprFacturesArg.iTypeTraitement = 12;
            // This flag is set for the whole run and cleared in LancerEnvoyerFacturesParMail just
            // before its final CloseBaseSqlServerADO.
            strImprFacturesArg.strArg.strTbaSql.bNoCloseDatabaseSqlServerOnClose = true;
            if (!bWithNoEnregFacInArgsArg)
            {
                this.ClassesDAO.ImprFact01.RensNoEnregFacImprForStruImprFactures(ref strImprFacturesArg);
            }
            else
            {
                strImprFacturesArg.vlNoEnregFacImprFrm = this.ClassesDAO.CopyLibrary.lNullZero(vlNoEnregFacFrmArg);
            }

            // Stored last, after the reset, so it is the value every later form-mode test reads.
            strImprFacturesArg.bChoisirFacturesMailWithForm = bChoisirFacturesMailWithFormArg;
        }

        /// <summary>
        /// Main loop: loads settings, opens the database, clears earlier messages unless in form
        /// mode, then for each invoice row fills the structure, settles and generates its PDF,
        /// refreshes the invoice data and sends it. With no rows it logs a reason instead.
        /// Exceptions are reported through a dialog.
        /// </summary>
        public void LancerEnvoyerFacturesParMail(ref StruArg strArgArg,
                                                 bool        bChoisirFacturesMailWithFormArg,
                                                 bool        bWithNoEnregFacInArgsArg,
                                                 int?        vlNoEnregFacFrmArg)
        {
            var strImprFacturesLoc = new StruImprFactures(this.ArgumentsDAO, this.ClassesDAO);
            
            try
            {
                this.ArgumentsDAO.AffichageFrmMain01(false);
                
                bool bQuitterR;
                string szCaptionMain01Loc;
                const string szCaptionTitre = "Envoi des factures par mail";
                this.ArgumentsDAO.SetTitleInFrmMain01(szCaptionTitre);
                
                //--- Load + possible traduction des formats de facture
                this.LoadStruImprFactures(ref strImprFacturesLoc, ref strArgArg, bChoisirFacturesMailWithFormArg, bWithNoEnregFacInArgsArg, vlNoEnregFacFrmArg);
                
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesLoc.strArg, 3, BillingDAO.ConstantsTypes.EnumBaseOpened.BaseGI, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No);

                // In form mode the error table is not emptied, so messages from this run are added
                // to those already there.
                if (!strImprFacturesLoc.bChoisirFacturesMailWithForm)
                {
                    //RAZ de la table GIErreurAppli
                    this.ClassesDAO.SupprTablesTemp01.SupprTableErreur(strImprFacturesLoc.strArg, strImprFacturesLoc.strArg.strArgConst.vszCodeAppliCptaImprFact);
                }

                this.ClassesDAO.ImprFact01.OpenRecordSetFacImprAndCompta(ref strImprFacturesLoc);
                // RecordCount decides between the send loop and the no-invoice message; the loop
                // itself stops on EOF.
                if (strImprFacturesLoc.rcdFacADO.RecordCount > 0)
                {
                    strImprFacturesLoc.rcdFacADO.MoveFirst();
                    bQuitterR = false;
                    while (!bQuitterR)
                    {
                        if (!strImprFacturesLoc.rcdFacADO.EOF)
                        {
                            // Every sub-structure is filled from the same current row before
                            // ChargerDatasEntiteImprFacturesWithGrpNoEnregDos runs, so the entity
                            // data is loaded for this invoice and not the previous one.
                            this.ClassesDAO.RensStructTables.RensStruTableFactures(strImprFacturesLoc.rcdFacADO,
                                                                                   strImprFacturesLoc
                                                                                       .strFac);

                            //--- Spécifique PDF de masse
                            this.ClassesDAO.RensStructTables.RensStruTableGroupes(strImprFacturesLoc.rcdFacADO,
                                                                                  strImprFacturesLoc.strGrpFac);
                            this.ClassesDAO.RensStructTables.RensStruTableGroupeAutre(strImprFacturesLoc.rcdFacADO,
                                                                                      strImprFacturesLoc.strGraFac);
                            this.ClassesDAO.RensStructTables.RensStruTableDossierSuppl(strImprFacturesLoc.rcdFacADO,
                                                                                       strImprFacturesLoc.strDop);
                            this.ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(strImprFacturesLoc
                                                                                                .rcdFacADO,
                                                                                            strImprFacturesLoc.strDod);
                            this.ClassesDAO.RensStructTables.RensStruTableDossiers(strImprFacturesLoc.rcdFacADO,
                                                                                   strImprFacturesLoc
                                                                                       .strDos);
                            this.ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(strImprFacturesLoc
                                                                                                 .rcdFacADO,
                                                                                             strImprFacturesLoc
                                                                                                 .strDoq);
                            this.ClassesDAO.ImprFact01.ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref strImprFacturesLoc);

                            EnumAppelImprimerUneFacture typResuGeneratePdfLoc;
                            EtatsPdf01 etatsPdfLoc = new EtatsPdf01(this.ArgumentsDAO, this.ClassesDAO);
                            // The archive folder depends on the invoice date, the "Factures"
                            // category and the entity folder code held in strDosEntite.
                            strImprFacturesLoc.szPathPdf = etatsPdfLoc.szRenvPathArchivageLegalPdf(ref strImprFacturesLoc.strArg,
                                                                                          strImprFacturesLoc.strFac.vFacDate,
                                                                                          "Factures",
                                                                                          this.ClassesDAO.CopyLibrary.szNullVide(strImprFacturesLoc.strDosEntite
                                                                                                                                     .vszDosCodeDossier));
                            //last chargement
                            strImprFacturesLoc.szNamePdf = etatsPdfLoc.szRenvNameFilePDFForOneFacture(ref strImprFacturesLoc.strFac,
                                                                                           EnumImprFactElectro.None);
                            // The normal PDF name and path are kept in strFacGenerPDF; after the
                            // electronic pair is computed below, szNamePdf and szPathFileNamePdf
                            // hold the electronic values.
                            strImprFacturesLoc.szPathFileNamePdf = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strImprFacturesLoc.szPathPdf) + strImprFacturesLoc.szNamePdf;
                            //conservation
                            strImprFacturesLoc.strFacGenerPDF.szOnePdfFileNamePath = strImprFacturesLoc.szPathFileNamePdf;
                            strImprFacturesLoc.strFacGenerPDF.szNomEtatPdf = strImprFacturesLoc.szNamePdf;

                            //last chargement
                            strImprFacturesLoc.szNamePdf = etatsPdfLoc.szRenvNameFilePDFForOneFacture(ref strImprFacturesLoc.strFac,
                                                                                           EnumImprFactElectro.Electro);
                            strImprFacturesLoc.szPathFileNamePdf = this.ClassesDAO.CopyLibrary.szRajouteAntiBarre(strImprFacturesLoc.szPathPdf) + strImprFacturesLoc.szNamePdf;
                            //conservation
                            strImprFacturesLoc.strFacGenerPDF.szOnePdfElectroFileNamePath =
                                strImprFacturesLoc.szPathFileNamePdf;
                            strImprFacturesLoc.strFacGenerPDF.szNomEtatPdfElectro = strImprFacturesLoc.szNamePdf;

                            // The electronic PDF is tried first. If it returns GenererPS the
                            // normal PDF is tried, and ConcatenerPDF switches the working name and
                            // path back to the normal file saved above; any other result keeps the
                            // electronic names.
                            typResuGeneratePdfLoc =
                                this.ClassesDAO.ImprFact01.GetPdfElectroFactureImpr(ref strImprFacturesLoc);

                            if (typResuGeneratePdfLoc == EnumAppelImprimerUneFacture.GenererPS)
                            {
                                typResuGeneratePdfLoc =
                                    this.ClassesDAO.ImprFact01.GetPdfFactureImpr(ref strImprFacturesLoc);
                                switch (typResuGeneratePdfLoc)
                                {
                                    case EnumAppelImprimerUneFacture.ConcatenerPDF:
                                        //last chargement
                                        strImprFacturesLoc.szNamePdf = strImprFacturesLoc.strFacGenerPDF.szNomEtatPdf;
                                        strImprFacturesLoc.szPathFileNamePdf =
                                            strImprFacturesLoc.strFacGenerPDF.szOnePdfFileNamePath;
                                        break;
                                }
                            }

                            // GenererPS still being the result after both attempts means neither
                            // file is available yet, so PDF generation is started for this invoice
                            // number alone.
                            if (typResuGeneratePdfLoc == EnumAppelImprimerUneFacture.GenererPS)
                            {
                                this.ClassesDAO.ImprFact05.LancerGenerationPDFFactures(ref strImprFacturesLoc.strArg,
                                                                                      strImprFacturesLoc.strFac.vlFacNoEnreg,
                                                                                      false);
                            }

                            // The invoice is read again after possible generation. If its
                            // calculated data is not filled in, it is computed and the invoice is
                            // read once more, so strFac is current before sending.
                            this.ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strImprFacturesLoc.strArg,
                                                                                               strImprFacturesLoc
                                                                                                   .strFac);
                            if (!this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesLoc.strFac
                                                                                        .viFacDatasCalculeesRenseignees))
                            {
                                this.ClassesDAO.ImprFact04.LancerCalculDonneesCalculeesFacture(strImprFacturesLoc.strArg,
                                                                                               false, false,
                                                                                               true,
                                                                                               EnumLoadFileXml.Yes,
                                                                                               true,
                                                                                               strImprFacturesLoc
                                                                                                   .strFac
                                                                                                   .vlFacNoEnreg);
                                this.ClassesDAO.RechEnregTables.bRechEnregTableFacturesWithNoEnreg(strImprFacturesLoc
                                                                                                       .strArg,
                                                                                                   strImprFacturesLoc
                                                                                                       .strFac);
                            }

                            // The printed-invoice record is looked up by the invoice number; its
                            // total HT drives the choice between invoice and credit label in the
                            // mail text.
                            strImprFacturesLoc.strFai.vlFaiNoEnregFac = strImprFacturesLoc.strFac.vlFacNoEnreg;
                            this.ClassesDAO.RechEnregTables
                                .bRechEnregTableFactureImprWithNoEnregFac(strImprFacturesLoc.strArg,
                                                                          strImprFacturesLoc
                                                                              .strFai);

                            //--- mise à jour du titre de la fenetre Main01
                            szCaptionMain01Loc = szCaptionTitre;
                            this.ArgumentsDAO.SetTitleInFrmMain01(szCaptionMain01Loc);

                            // The counter shows the invoice record number and not the document
                            // number, for example "Envoi par mail de la facture : 1523".
                            var szCptAutoLoc =
                                "Envoi par mail de la facture : " + Convert.ToString(strImprFacturesLoc.strFac.vlFacNoEnreg);
                            this.ArgumentsDAO.AffCompteurInFrmMain01(szCptAutoLoc);

                            this.EnvoyerOneFactureParMail(ref strImprFacturesLoc);

                            // A line recordset left open by the steps for this invoice is closed
                            // here, so the next row starts with it closed.
                            if (strImprFacturesLoc.IsRcdLfaADOOpened)
                            {
                                strImprFacturesLoc.rcdLfaADO.Close();
                                strImprFacturesLoc.IsRcdLfaADOOpened = false;
                            }

                            // Moving on happens after the send, whatever its result, so one failed
                            // invoice does not stop the rest.
                            strImprFacturesLoc.rcdFacADO.MoveNext();
                        }
                        else
                        {
                            bQuitterR = true;
                        }
                    }
                }
                else
                {
                    string szMessInfoEnvoiEmailFactureLoc;
                    // For a single direct send the message explains why that record was not found;
                    // otherwise it says that no record matches, with wording for direct-debit-only
                    // runs (bOnlyPHFForImprFacFrm) or for invoices.
                    if (this.ClassesDAO.ImprFact01.bEnvoiOneFactureParMail(ref strImprFacturesLoc) &&
                        !strImprFacturesLoc.bChoisirFacturesMailWithForm)
                    {
                        if (strImprFacturesLoc.strFiltrePrcp01.strImprFactureXml.bOnlyPHFForImprFacFrm)
                        {
                            szMessInfoEnvoiEmailFactureLoc = "Le prélèvement hors-facture n'est pas verrouillé.";
                        }
                        else
                        {
                            szMessInfoEnvoiEmailFactureLoc = "La facture n'est pas imprimée ou comptabilisée.";
                        }
                    }
                    else
                    {
                        szMessInfoEnvoiEmailFactureLoc = "Aucune facture ne peut être envoyée par mail : les ";

                        if (strImprFacturesLoc.strFiltrePrcp01.strImprFactureXml.bOnlyPHFForImprFacFrm)
                        {
                            szMessInfoEnvoiEmailFactureLoc += "prélèvements hors-facture ne sont pas verrouillés";
                            szMessInfoEnvoiEmailFactureLoc += " ou ont tous déjà été envoyés par mail.";
                        }
                        else
                        {
                            szMessInfoEnvoiEmailFactureLoc += "factures ne sont pas imprimées ou comptabilisées";
                            szMessInfoEnvoiEmailFactureLoc += " ou ont toutes déjà été envoyées par mail.";
                        }
                    }

                    // No header is added, because no invoice row was loaded to name.
                    this.EcrireMessErrorFactureParMail(ref strImprFacturesLoc, szMessInfoEnvoiEmailFactureLoc,
                                                       bEnteteMessErrArg: false,
                                                       bFinMessErrArg: false);
                }

                // The flag is cleared before CloseBaseSqlServerADO so that this close ends the
                // connection opened for the run.
                this.ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesLoc.rcdFacADO);
                
                strImprFacturesLoc.strArg.strTbaSql.bNoCloseDatabaseSqlServerOnClose = false;
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesLoc.strArg.strTbaSql);
               
            }
            catch (Exception e)
            {
                // An exception anywhere in the run goes to this dialog and log; the recordset and
                // connection closing steps above are skipped in that case.
                this.ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(e, "LancerEnvoyerFacturesParMail", "",
                                                                                  EnumWithArgLineCmde.No,
                                                                                  EnumEndPrgException.Yes, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }
    }
}
