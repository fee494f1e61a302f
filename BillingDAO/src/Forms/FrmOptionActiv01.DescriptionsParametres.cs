/*
 * Builds the explanatory French text shown beside each activation option of this form, for a
 * maintainer reading which wording goes with which check box state. Each private method reads one
 * check box through ClassesDAO.Library.vbRenvCheckBoxEnBool and compares the result with true or
 * false to choose the wording for that state. It writes the finished text into the matching label
 * or text control and returns that same string. Methods do not call one another, and none depends
 * on another having run. A few texts also pull in other controls' captions, a configured
 * directory, a server database name, or whatever a helper leaves in a StringBuilder passed by
 * reference. The file ends with the form's Dispose override.
 */
using System;
using System.Data.OleDb;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using BillingDAO.Forms;
using ADODB;


namespace BillingDAO.Forms
{
    public partial class FrmOptionActiv01 : System.Windows.Forms.Form
    {
        // Pour afficher le paramètre : ChkSetParamNumerotationFacturesNC_PF
        /// <summary>
        /// Pour connaître la chaine de caractères d'explication du paramètre
        /// : paramètres pour les factures aux formats normalisés.
        /// </summary>
        private string szSetParamNumerotationFacturesNC_PF()
        {
            // A StringBuilder is used here rather than string concatenation because
            // OptionNumerotationFacturesActiveeNC_PF receives this same buffer by reference
            // further down, and the text is only read after that call.
            var cLblSetParamNumerotationFacturesNC_PF = new StringBuilder();
            cLblSetParamNumerotationFacturesNC_PF.Append(@"Les onglets qui concernent la numérotation personnalisée des factures ");
            // Only the verb changes with the state: checked gives 'seront', unchecked 'ne seront
            // pas'. The sentence about the custom invoice numbering tabs in the billing window
            // reads as a complete statement either way.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkSetParamNumerotationFacturesNC_PF, false) == true) {
                cLblSetParamNumerotationFacturesNC_PF.Append(@"seront");
            }
            else {
                cLblSetParamNumerotationFacturesNC_PF.Append(@"ne seront pas");
            }
            // The Environment.NewLine at the end of this sentence puts anything the helper call
            // below appends onto its own line.
            cLblSetParamNumerotationFacturesNC_PF.Append(@" visibles dans la fenêtre facturation." + Environment.NewLine);
            // Passed by ref, so the helper works on this very buffer. This call must stay before
            // the ToString calls below; moved after them, anything it appends would be missing
            // from both the label and the return value.
            OptionNumerotationFacturesActiveeNC_PF(ref cLblSetParamNumerotationFacturesNC_PF);
            // The label and the return value come from two ToString calls on the same unchanged
            // buffer, so the caller receives exactly what the user sees.
            LblSetParamNumerotationFacturesNC_PF.Text = cLblSetParamNumerotationFacturesNC_PF.ToString();

            return cLblSetParamNumerotationFacturesNC_PF.ToString();
        }

        // Pour afficher le paramètre : ChkSetParamEnvoiParMailVerifierAdresseMail
        /// <summary>
        /// Pour connaître la chaine de caractères d'explication du paramètre : ChkSetParamEnvoiParMailVerifierAdresseMail
        /// </summary>
        private string szChkSetParamEnvoiParMailVerifierAdresseMail()
        {
            // Built from a fixed lead-in about invoices, SEPA direct debit files, statements and
            // reminders, then the state-dependent verb, then ' réalisée.' with a line break, then
            // a fixed sentence naming the calls used for the check.
            var cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail = new StringBuilder();
            cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail
                .Append(@"Lors de l'envoi par mail des factures / fichiers de prélèvement Sepa / relevés et relances, une ");
            cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Append(@"vérification de l'adresse mail du ou des destinataires ");
            // Checked yields '... une vérification de l'adresse mail du ou des destinataires sera
            // réalisée.'; unchecked yields '... ne sera pas réalisée.'. Nothing else in the text
            // depends on the check box.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkSetParamEnvoiParMailVerifierAdresseMail, false) == true) {
                cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Append(@"sera");
            }
            else {
                cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Append(@"ne sera pas");
            }
            cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Append(@" réalisée." + Environment.NewLine);
            // AppendLine adds this sentence followed by a line break in both states. The finished
            // text therefore always ends with a newline, and so does the returned string.
            cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail.AppendLine(@"La vérification de l'adresse mail consiste à appeler la méthode 'ResolveAll()' ou solliciter l'attribut 'Resolved'.");
            // The control is filled from the same buffer that the return statement reads, so the
            // two values match.
            TxtLblChkSetParamEnvoiParMailVerifierAdresseMail.Text = cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail.ToString();

            return cTxtLblChkSetParamEnvoiParMailVerifierAdresseMail.ToString();
        }

        // chkStockageJustificatifFMInBddSql
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : chkStockageJustificatifFMInBddSql
        /// </summary>
        private string szStockageJustificatifFMInBddSql()
        {
            // The local fragments below are combined into two state-dependent parts.
            // lblSansEffetTxt says where the files are, or are no longer, kept. txtInformation
            // warns what switching the option will do.
            string lblNormal = "Les fichiers ";
            string strSeparator = " stockés ";
            // The working directory path is passed through szEntourerChaineWithApostrophes and
            // prefixed with 'dans '. This fragment is reused in both branches and again in the
            // unchecked warning, so changing it changes all three places.
            string strRepTravailGed = "dans " + ClassesDAO.Library
                                      .szEntourerChaineWithApostrophes("ents/CodeEntite/collabos/CodeCollabo/doc");
            // Strings.Space(1) is a single space, so this fragment reads ' : ces derniers'. The
            // checked branch uses it in the location sentence, and the unchecked branch uses it in
            // the warning.
            string szStockageFileJustificatifFraisMissionInBddSql = Strings.Space(1) + ":" + Strings.Space(1) +
                                                                    "ces derniers";
            // The fragment ends with a period and a space, so whatever follows it starts a new
            // sentence. The unchecked warning relies on this before 'Pour activer cette option'.
            string strStockageJustificatifFraisMissionInBddSql = " présents dans la GED de " +
                                                                 ClassesDAO.Library.szEntourerChaineWithApostrophes(
                                                                     "Sage Production Experts") + "." +
                                                                 Strings.Space(1);

            // Both variables are assigned in each branch. The empty initial value of
            // txtInformation is always overwritten.
            string lblSansEffetTxt;
            string txtInformation = "";

            // The base sentence is completed by the branch with 'est' or 'n'est pas', and is then
            // joined to the shared middle fragment further down.
            string strStockageJustificatifFraisMissionInBddSqlPartieBase =
                "Le stockage des justificatifs des frais de missions (fichiers image ou PDF) ";
            // Checked path: storage 'est' effectué en base, the files 'ne sont plus' stored in the
            // directory, and a note that unchecking does not delete what is already in the
            // database.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkStockageJustificatifFMInBddSql, false) == true)
            {
                strStockageJustificatifFraisMissionInBddSqlPartieBase += "est";

                lblSansEffetTxt = lblNormal + "ne sont plus" + strSeparator + strRepTravailGed +
                                  szStockageFileJustificatifFraisMissionInBddSql + " ne sont pas" +
                                  strStockageJustificatifFraisMissionInBddSql;
                txtInformation =
                    "La désactivation de cette option n'entraine pas la suppression des fichiers stockés en base de données SQL.";
            }
            else
            {
                // Unchecked path: 'n'est pas'. The warning below says that checking the option
                // deletes the directory files after their transfer, requires direct time entry to
                // be enabled, and recommends a particular database edition.
                strStockageJustificatifFraisMissionInBddSqlPartieBase += "n'est pas";

                // In this branch the location sentence closes right after the directory with '.'
                // and a space, without the ' : ces derniers' clause used when checked.
                lblSansEffetTxt = lblNormal + "sont" + strSeparator + strRepTravailGed + "." + Strings.Space(1);
                txtInformation =
                    "L'activation de cette option s'accompagne d'une suppression des fichiers présents " +
                    strRepTravailGed + szStockageFileJustificatifFraisMissionInBddSql +
                    ", transférés dans la base SQL Server, ne seront alors plus" +
                    strStockageJustificatifFraisMissionInBddSql +
                    "Pour activer cette option, il faut que la saisie directe des temps soit activée. Il " +
                    "est enfin conseillé d'avoir une version 'Standard Edition' de Sql Server.";
            }

            // The middle fragment is shared by both states. Its leading space lets it follow 'est'
            // or 'n'est pas' directly.
            const string strStockageFileJustificatifFraisMissionInBddSqlPartieMilieu =
                " effectué en base de données SQL. ";

            // Final order: base, middle, location sentence, a line break, then the information
            // paragraph. For example, unchecked gives 'Le stockage ... n'est pas effectué en base
            // de données SQL. Les fichiers sont stockés dans <wrapped path>. ' followed, on the
            // next line, by the activation warning.
            string strStockageFileJustificatifFraisMissionInBddSqlPartieFinale =
                strStockageJustificatifFraisMissionInBddSqlPartieBase +
                strStockageFileJustificatifFraisMissionInBddSqlPartieMilieu +
                lblSansEffetTxt + Environment.NewLine + txtInformation;

            // The label receives exactly the string that is returned below.
            lblStockageJustificatifFMInBddSql.Text = strStockageFileJustificatifFraisMissionInBddSqlPartieFinale;

            return strStockageFileJustificatifFraisMissionInBddSqlPartieFinale;
        }

        // chkHorodatageFichierPdfFacture
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : chkHorodatageFichierPdfFacture
        /// </summary>
        private string szHorodatageFichierPdfFacture()
        {
            // The lead-in names PDF files generated during invoice numbering or printing. It is
            // the same in both states.
            string lblHorodatageFichierPdfFactureTxt = "L'horodatage des fichiers PDF générés " +
                                                       "lors de la numérotation/impression des factures ";
            // 'est ' is appended before the test because both states share it. The branch only
            // adds 'activé. ' or 'désactivé. ', each ending with a space for the next sentence.
            lblHorodatageFichierPdfFactureTxt += "est ";
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkHorodatageFichierPdfFacture, false) == true)
                lblHorodatageFichierPdfFactureTxt += "activé. ";
            else
                lblHorodatageFichierPdfFactureTxt += "désactivé. ";

            // The sentence about application rights is appended in both states, after the branch's
            // trailing space.
            lblHorodatageFichierPdfFactureTxt += "Il faut avoir les droits applicatifs 'Génération Experts" +
                                                 "' pour bénéficier de cette fonctionnalité.";
            // This label field has a different name from the local string, so no 'this.' qualifier
            // is needed.
            lblHorodatageFichierPdfFacture.Text = lblHorodatageFichierPdfFactureTxt;

            return lblHorodatageFichierPdfFactureTxt;
        }

        // chkSaisieColonneCodeSectAnaPlanFacturation
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : chkSaisieColonneCodeSectAnaPlanFacturation
        /// </summary>
        private string szSaisieColonneCodeSectAnaPlanFacturation()
        {
            // The result reads 'Plan de facturation des modèles de mission et des missions : la
            // colonne 'Code Section analytique' est visible dans le tableau de saisie.', or
            // 'invisible' when the box is unchecked.
            string lblStrSaisieColonneCodeSectAnaPlanFacturation = "Plan de facturation des modèles de mission " +
                                                                   "et des missions : ";
            lblStrSaisieColonneCodeSectAnaPlanFacturation += "la colonne 'Code Section analytique' est ";
            // Only the adjective varies with the state. The closing ' dans le tableau de saisie.'
            // is appended after the branch for both states.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeSectAnaPlanFacturation, false) == true)
                lblStrSaisieColonneCodeSectAnaPlanFacturation += "visible";
            else
                lblStrSaisieColonneCodeSectAnaPlanFacturation += "invisible";
            lblStrSaisieColonneCodeSectAnaPlanFacturation += " dans le tableau de saisie.";
            lblSaisieColonneCodeSectAnaPlanFacturation.Text = lblStrSaisieColonneCodeSectAnaPlanFacturation;

            return lblStrSaisieColonneCodeSectAnaPlanFacturation;
        }

        // chkSaisieColonneRangPlanFacturationModeleMission
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : chkSaisieColonneRangPlanFacturationModeleMission
        /// </summary>
        private string szSaisieColonneRangPlanFacturationModeleMission()
        {
            // The column name is split across two appends around its closing quote. The result is
            // '... La colonne 'Rang' est visible. ' or '... invisible. ', each ending with a
            // space.
            string lblStrSaisieColonneRangPlanFacturationModeleMission =
                "Modèle de mission. Saisie du plan de facturation. La colonne 'Rang";
            lblStrSaisieColonneRangPlanFacturationModeleMission += "' est ";
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneRangPlanFacturationModeleMission, false) == true)
                lblStrSaisieColonneRangPlanFacturationModeleMission += "visible. ";
            else
                lblStrSaisieColonneRangPlanFacturationModeleMission += "invisible. ";
            // Unlike most methods here, no sentence is added after the state word.
            lblSaisieColonneRangPlanFacturationModeleMission.Text = lblStrSaisieColonneRangPlanFacturationModeleMission;

            return lblStrSaisieColonneRangPlanFacturationModeleMission;
        }

        // chkColonneActiviteNonPrevueSaisieTemps
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkColonneActiviteNonPrevueSaisieTemps
        /// </summary>
        private string szColonneActiviteNonPrevueSaisieTemps()
        {
            // The lead-in names the unplanned activity column. The state then picks 'est présente'
            // or 'n'est pas présente' before the shared rest of the sentence.
            string lblColonneActiviteNonPrevueSaisieTemps = "La colonne 'Activité non prévue' (Anp) ";
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkColonneActiviteNonPrevueSaisieTemps, false) == true)
                lblColonneActiviteNonPrevueSaisieTemps += "est présente";
            else
                lblColonneActiviteNonPrevueSaisieTemps += "n’est pas présente";
            // From here to the end the text is the same in both states: it lists the application
            // rights needed and the two other options to check.
            lblColonneActiviteNonPrevueSaisieTemps += " en saisie des temps. Il faut avoir les droits applicatifs '";
            lblColonneActiviteNonPrevueSaisieTemps += "Génération Experts";
            // The live Text captions of chkRefacturationActivitesNonPrevues and
            // chkSaisieDirecteTempsSqlServer are quoted here, so editing those captions changes
            // this explanation too. The checked state of those two boxes is not read here.
            lblColonneActiviteNonPrevueSaisieTemps += "' et cocher les cases '" + chkRefacturationActivitesNonPrevues.Text;
            lblColonneActiviteNonPrevueSaisieTemps += "' et '" + chkSaisieDirecteTempsSqlServer.Text;
            lblColonneActiviteNonPrevueSaisieTemps +=
                "' dans les options d'activation pour bénéficier de cette fonctionnalité.";
            // 'this.' is required: the local string has the same name as the label field, and
            // without the qualifier the name would resolve to the string, which has no Text
            // property.
            this.lblColonneActiviteNonPrevueSaisieTemps.Text = lblColonneActiviteNonPrevueSaisieTemps;

            return lblColonneActiviteNonPrevueSaisieTemps;
        }

        // chkLettMissOldImprimerWithRTF
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkLettMissOldImprimerWithRTF
        /// </summary>
        private string szLettMissOldImprimerWithRTF()
        {
            // The lead-in about printing the simplified engagement letter is shared. The branch
            // then names the document format that is used.
            string lblLettMissOldImprimerWithRTF = "Impression de la lettre de mission simplifiée : " +
                                                   "utilisation des documents ";
            // Checked selects the RTF wording, which announces that format as obsolete. Unchecked
            // describes Docx documents that use bookmarks and fields for formatting.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkLettMissOldImprimerWithRTF, false) == true)
            {
                lblLettMissOldImprimerWithRTF += "Rtf (Rich text format). Cette technologie est obsolète et ";
                lblLettMissOldImprimerWithRTF += "sera supprimée dans la prochaine version.";
            }
            else
            {
                lblLettMissOldImprimerWithRTF += "Docx (Microsoft Word). Cette technologie utilise les signets et les champs ";
                lblLettMissOldImprimerWithRTF += "pour effectuer la mise en forme du document.";
            }
            // 'this.' selects the label field over the same-named local string.
            this.lblLettMissOldImprimerWithRTF.Text = lblLettMissOldImprimerWithRTF;

            return lblLettMissOldImprimerWithRTF;
        }

        // chkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts
        /// </summary>
        private string szExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts()
        {
            // The executable name and 'ENDEVGI=1' are literal text. Only 'sera' or 'ne sera pas'
            // depends on the check box, and the fixed ending about the 'Erreurs.Log' file follows
            // in both states.
            string LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContactsTxt =
                "ExportDossierCoala.exe : si ENDEVGI=1 ; l'url et la stack trace de la lecture des rôles " +
                "des contacts ";
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts, false) ==
                true)
                LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContactsTxt += "sera";
            else
                LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContactsTxt += "ne sera pas";
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContactsTxt +=
                " ajoutée dans le fichier 'Erreurs.Log'.";
            // The local ends in 'Txt', so it does not clash with the label's name and the label is
            // addressed without 'this.'.
            LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContacts.Text =
                LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContactsTxt;

            return LblExpDossCoaAddInErreursLogUrlStackTraceReadRolesContactsTxt;
        }

        // chkColumnMontantNonModifiableInGridEcheancePrlvtSepa
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkColumnMontantNonModifiableInGridEcheancePrlvtSepa
        /// </summary>
        private string szColumnMontantNonModifiableInGridEcheancePrlvtSepa()
        {
            // The lead-in describes the grid of prepared SEPA direct debit instalments and names
            // the 'Montant échéance' column.
            string lblColumnMontantNonModifiableInGridEcheancePrlvtSepa =
                "Etat des prélèvements SEPA : tableau affichant les échéances " +
                "préparées. La colonne ";
            lblColumnMontantNonModifiableInGridEcheancePrlvtSepa += "'Montant échéance' ";
            // The sense is inverted compared with most options here: checked produces 'ne peut pas
            // être modifiée' and unchecked produces 'peut être modifiée'.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkColumnMontantNonModifiableInGridEcheancePrlvtSepa, false) ==
                true)
                lblColumnMontantNonModifiableInGridEcheancePrlvtSepa += "ne peut pas être modifiée.";
            else
                lblColumnMontantNonModifiableInGridEcheancePrlvtSepa += "peut être modifiée.";
            this.lblColumnMontantNonModifiableInGridEcheancePrlvtSepa.Text =
                lblColumnMontantNonModifiableInGridEcheancePrlvtSepa;

            return lblColumnMontantNonModifiableInGridEcheancePrlvtSepa;
        }

        // chkAfficherOptionsLettreMissionDevisPM
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkAfficherOptionsLettreMissionDevisPM
        /// </summary>
        private string szAfficherOptionsLettreMissionDevisPM()
        {
            // Gives 'Options de la nouvelle lettre de mission - devis : elles sont visibles par
            // l'utilisateur', or 'ne sont pas' when the box is unchecked.
            string lblAfficherOptionsLettreMissionDevisPM = "Options de la nouvelle lettre de mission - devis : " +
                                                            "elles ";
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAfficherOptionsLettreMissionDevisPM, false) == true)
                lblAfficherOptionsLettreMissionDevisPM += "sont";
            else
                lblAfficherOptionsLettreMissionDevisPM += "ne sont pas";
            lblAfficherOptionsLettreMissionDevisPM += " visibles par l'utilisateur";
            this.lblAfficherOptionsLettreMissionDevisPM.Text = lblAfficherOptionsLettreMissionDevisPM;

            return lblAfficherOptionsLettreMissionDevisPM;
        }

        // chkRegrpMissionDossier
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkRegrpMissionDossier
        /// </summary>
        private string szRegrpMissionDossier()
        {
            // Checked groups missions and invoices under their folder in the billing window.
            // Unchecked shows them directly under the billing group. Each branch completes the
            // sentence on its own.
            string lblRegrpMissionDossier = "Affichage des missions et factures dans la fenêtre " +
                                            "facturation : elles ";
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkRegrpMissionDossier, false) == true)
                lblRegrpMissionDossier += "sont regroupées sous leur dossier.";
            else
                lblRegrpMissionDossier += "sont affichées directement sous le groupe de facturation.";
            this.lblRegrpMissionDossier.Text = lblRegrpMissionDossier;

            return lblRegrpMissionDossier;
        }

        // chkSupprFichiersLocalBasesTemporaire
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSupprFichiersLocalBasesTemporaire
        /// </summary>
        private string szSupprFichiersLocalBasesTemporaire()
        {
            // The directory is fetched from ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles()
            // each time the text is built. It is inserted as returned, without the apostrophe
            // wrapping that the database name gets further down.
            string lblSupprFichiersLocalBasesTemporaire = "Les 'vieux' fichiers présents dans le " +
                                                          "répertoire " +
                                                          ClassesDAO.CoalaIni.szPathLocalBasesTemporaryFiles();
            // The leading space in ' sont' and ' ne sont pas' separates the verb from the path,
            // which has no trailing space of its own.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSupprFichiersLocalBasesTemporaire, false) == true)
                lblSupprFichiersLocalBasesTemporaire += " sont";
            else
                lblSupprFichiersLocalBasesTemporaire += " ne sont pas";
            // In both states the text then says that the deletion happens when the billing window
            // closes, and that the option applies only when a given database is present.
            lblSupprFichiersLocalBasesTemporaire +=
                " supprimés à la fermeture de la fenêtre facturation. Cette option n'est active qu'en présence de" +
                " la base de données ";
            // The database name is read from ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm
            // at build time, so the label shows whatever that field holds when the method runs.
            lblSupprFichiersLocalBasesTemporaire += ClassesDAO.Library.szEntourerChaineWithApostrophes(
                ArgumentsDAO.strArg.strTbaSql.strSqlSvr.vszBaseSvrFrm);
            lblSupprFichiersLocalBasesTemporaire += " de SQL Server.";
            this.lblSupprFichiersLocalBasesTemporaire.Text = lblSupprFichiersLocalBasesTemporaire;

            return lblSupprFichiersLocalBasesTemporaire;
        }

        // chkEnvoiTempsDepuisSaisDecentral
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkEnvoiTempsDepuisSaisDecentral
        /// </summary>
        private string szEnvoiTempsDepuisSaisDecentral()
        {
            // The variable is declared without a value; each branch assigns it completely before
            // use.
            string lblEnvoiTempsDepuisSaisDecentral;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEnvoiTempsDepuisSaisDecentral, false) == true)
            {
                // Checked is a single sentence: the staff can send their times to the practice
                // management application.
                lblEnvoiTempsDepuisSaisDecentral = "Les collaborateurs peuvent " +
                                                   "envoyer leurs temps vers la Gestion cabinet.";
            }
            else
            {
                // Unchecked spans three appends. The embedded \r\n puts the second part on a new
                // line, where it tells the billing administrator to recover the entered times
                // through the named menu.
                lblEnvoiTempsDepuisSaisDecentral = "Les collaborateurs ne peuvent plus " +
                                                   "envoyer leurs temps vers la Gestion cabinet.\r\n";
                lblEnvoiTempsDepuisSaisDecentral += "L'administrateur de la facturation doit " +
                                                    "récupérer les temps saisis via ";
                lblEnvoiTempsDepuisSaisDecentral += "les options du menu 'Traitements / Contrôle et " +
                                                    "récupération des temps non validés'";
            }

            this.lblEnvoiTempsDepuisSaisDecentral.Text = lblEnvoiTempsDepuisSaisDecentral;

            return lblEnvoiTempsDepuisSaisDecentral;
        }

        // chkSaisieColonneCodeActiviteModeleMission
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieColonneCodeActiviteModeleMission
        /// </summary>
        private string szSaisieColonneCodeActiviteModeleMission()
        {
            // Only the presence of the activity code column differs. When it is absent, the text
            // says an activity can only be chosen by its label.
            string lblSaisieColonneCodeActiviteModeleMission;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteModeleMission, false) == true)
            {
                lblSaisieColonneCodeActiviteModeleMission =
                    "La colonne code activité est présente dans la saisie des activités liées au modèle de mission. " +
                    "Il est possible de saisir une activité à partir de son code propre.";
            }
            else
            {
                lblSaisieColonneCodeActiviteModeleMission =
                    "La colonne code activité n’est pas présente dans la saisie des activités liées au modèle de " +
                    "mission. Il n’est possible de saisir une activité qu’à partir de son libellé.";
            }

            this.lblSaisieColonneCodeActiviteModeleMission.Text = lblSaisieColonneCodeActiviteModeleMission;

            return lblSaisieColonneCodeActiviteModeleMission;
        }

        // chkSaisieColonneCodeActiviteLettreMission
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieColonneCodeActiviteLettreMission
        /// </summary>
        private string szSaisieColonneCodeActiviteLettreMission()
        {
            // Same structure as the mission template version above, worded for activities tied to
            // the engagement letter.
            string lblSaisieColonneCodeActiviteLettreMission;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteLettreMission, false) == true)
            {
                lblSaisieColonneCodeActiviteLettreMission =
                    "La colonne code activité est présente dans la saisie des activités liées à la lettre de mission. " +
                    "Il est possible de saisir une activité à partir de son code propre.";
            }
            else
            {
                lblSaisieColonneCodeActiviteLettreMission =
                    "La colonne code activité n’est pas présente dans la saisie des activités liées à la lettre de " +
                    "mission. Il n’est possible de saisir une activité qu’à partir de son libellé.";
            }

            this.lblSaisieColonneCodeActiviteLettreMission.Text = lblSaisieColonneCodeActiviteLettreMission;

            return lblSaisieColonneCodeActiviteLettreMission;
        }

        // chkSaisieColonneCodeActiviteBudgetMission
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieColonneCodeActiviteBudgetMission
        /// </summary>
        private string szSaisieColonneCodeActiviteBudgetMission()
        {
            // Same two-sentence pattern, applied to entering the mission's time budget.
            string lblSaisieColonneCodeActiviteBudgetMission;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteBudgetMission, false) == true)
            {
                lblSaisieColonneCodeActiviteBudgetMission =
                    "La colonne code activité est présente dans la saisie du budget des temps de la mission. " +
                    "Il est possible de saisir une activité à partir de son code propre.";
            }
            else
            {
                lblSaisieColonneCodeActiviteBudgetMission =
                    "La colonne code activité n’est pas présente dans la saisie du budget des temps de la mission. " +
                    "Il n’est possible de saisir une activité qu’à partir de son libellé.";
            }

            this.lblSaisieColonneCodeActiviteBudgetMission.Text = lblSaisieColonneCodeActiviteBudgetMission;

            return lblSaisieColonneCodeActiviteBudgetMission;
        }

        // chkGestionTempsCollToutesEntites
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkGestionTempsCollToutesEntites
        /// </summary>
        private string szGestionTempsCollToutesEntites()
        {
            // Checked gives access to staff from every entity, in centralised time entry and in
            // the uncommitted-time recovery options. Unchecked limits access to the current
            // entity.
            string lblGestionTempsCollToutesEntites;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkGestionTempsCollToutesEntites, false) == true)
            {
                lblGestionTempsCollToutesEntites =
                    "En saisie des temps centralisée et dans les options de 'Contrôle et récupération des temps " +
                    "non validés' vous pouvez accéder aux collaborateurs de toutes les entités.";
            }
            else
            {
                lblGestionTempsCollToutesEntites =
                    "En saisie des temps centralisée et dans les options de 'Contrôle et récupération des temps " +
                    "non validés', vous n'avez accès qu'aux collaborateurs de l'entité courante.";
            }

            this.lblGestionTempsCollToutesEntites.Text = lblGestionTempsCollToutesEntites;

            return lblGestionTempsCollToutesEntites;
        }

        // chkSaisieAssisteeTemps
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieAssisteeTemps
        /// </summary>
        private string szSaisieAssisteeTemps()
        {
            // The lead-in is shared by both states, and a single '.' is appended after the branch.
            string lblSaisieAssisteeTemps = "Saisie des temps : les activités sélectionnables par le " +
                                            "collaborateur ";
            // Checked limits selectable activities to those assigned to the engagement letter, the
            // time budget or the quote's missions. Unchecked offers the whole activity library.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieAssisteeTemps, false) == true)
            {
                lblSaisieAssisteeTemps +=
                    "sont celles affectées à la lettre de mission, au budget des temps ou aux missions du devis";
            }
            else
            {
                lblSaisieAssisteeTemps +=
                    "sont celles de la bibliothèque 'Activités et nature des travaux de la mission'";
            }

            lblSaisieAssisteeTemps += ".";
            this.lblSaisieAssisteeTemps.Text = lblSaisieAssisteeTemps;

            return lblSaisieAssisteeTemps;
        }

        // chkSaisieLibelleLibreSaisieFD
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieLibelleLibreSaisieFD
        /// </summary>
        private string szSaisieLibelleLibreSaisieFD()
        {
            // Toggles whether staff may type a free label on expenses and disbursements during
            // time entry. Each branch writes the complete sentence.
            string lblSaisieLibelleLibreSaisieFD;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieLibelleLibreSaisieFD, false) == true)
            {
                lblSaisieLibelleLibreSaisieFD = "Le collaborateur peut saisir un libellé libre sur les frais " +
                                                "et débours lors de sa saisie des temps.";
            }
            else
            {
                lblSaisieLibelleLibreSaisieFD = "Le collaborateur ne peut pas saisir de libellé libre sur les " +
                                                "frais et débours lors de sa saisie des temps.";
            }

            this.lblSaisieLibelleLibreSaisieFD.Text = lblSaisieLibelleLibreSaisieFD;

            return lblSaisieLibelleLibreSaisieFD;
        }

        // chkAffichageCompteAuxiliaireFD
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkAffichageCompteAuxiliaireFD
        /// </summary>
        private string szAffichageCompteAuxiliaireFD()
        {
            // Toggles whether the existing subsidiary account of expenses and disbursements is
            // shown during time entry.
            string lblAffichageCompteAuxiliaireFD;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAffichageCompteAuxiliaireFD, false) == true)
            {
                lblAffichageCompteAuxiliaireFD =
                    "Le collaborateur peut visualiser le compte auxiliaire existant sur les frais et débours lors " +
                    "de sa saisie des temps.";
            }
            else
            {
                lblAffichageCompteAuxiliaireFD =
                    "Le collaborateur ne peut pas visualiser le compte auxiliaire existant sur les frais et débours " +
                    "lors de sa saisie des temps.";
            }

            this.lblAffichageCompteAuxiliaireFD.Text = lblAffichageCompteAuxiliaireFD;

            return lblAffichageCompteAuxiliaireFD;
        }

        // chkAffichageSectionAnalytiqueFD
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkAffichageSectionAnalytiqueFD
        /// </summary>
        private string szAffichageSectionAnalytiqueFD()
        {
            // Same pattern as the account option above, for the analytic section.
            string lblAffichageSectionAnalytiqueFD;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAffichageSectionAnalytiqueFD, false) == true)
            {
                lblAffichageSectionAnalytiqueFD =
                    "Le collaborateur peut visualiser la section analytique existant sur les frais et débours lors " +
                    "de sa saisie des temps.";
            }
            else
            {
                lblAffichageSectionAnalytiqueFD =
                    "Le collaborateur ne peut pas visualiser la section analytique existant sur les frais et " +
                    "débours lors de sa saisie des temps.";
            }

            this.lblAffichageSectionAnalytiqueFD.Text = lblAffichageSectionAnalytiqueFD;

            return lblAffichageSectionAnalytiqueFD;
        }

        // chkVerrouillerModifCpteursMoisAnnee
        /// <summary>
        /// Pour connaître la chaine de caractères d'explication du paramètre : ChkVerrouillerModifCpteursMoisAnnee
        /// : Pas de possibilité de modifier/initialiser les compteurs mois / année pour la numérotation 
        /// des factures.
        /// </summary>
        private string szChkVerrouillerModifCpteursMoisAnnee()
        {
            // OptionConcerneXofXafMaroc receives the buffer by reference before anything else is
            // added, so whatever it leaves there opens the text. If it leaves nothing, the text
            // starts with the line break below.
            var cTxtLblChkVerrouillerModifCpteursMoisAnnee = new StringBuilder();
            OptionConcerneXofXafMaroc(ref cTxtLblChkVerrouillerModifCpteursMoisAnnee);
            cTxtLblChkVerrouillerModifCpteursMoisAnnee.Append(Environment.NewLine + "Dans les paramètres définissant la numérotation des factures, il ");
            // The check box is read once for each of the two sentences. Checked means locked: the
            // month and year counters cannot be changed, and the 'Numérotation / Compteur' menu is
            // hidden.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkVerrouillerModifCpteursMoisAnnee, false) == true)
                cTxtLblChkVerrouillerModifCpteursMoisAnnee.Append(@"ne sera pas possible de modifier les compteurs mois / année.");

            else
                cTxtLblChkVerrouillerModifCpteursMoisAnnee.Append(@"sera possible de modifier les compteurs mois / année.");
            cTxtLblChkVerrouillerModifCpteursMoisAnnee.Append(Environment.NewLine + "Dans la fenêtre facturation, le menu 'Numérotation / Compteur' ");
            // This is the second read of the same check box. Both sentences always agree because
            // nothing changes the box between the two reads.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref ChkVerrouillerModifCpteursMoisAnnee, false) == true)
                cTxtLblChkVerrouillerModifCpteursMoisAnnee.Append(@"ne sera pas visible.");
            else
                cTxtLblChkVerrouillerModifCpteursMoisAnnee.Append(@"sera visible.");
            // The control gets the full buffer, including the helper's opening text, and the same
            // content is returned.
            TxtLblChkVerrouillerModifCpteursMoisAnnee.Text = cTxtLblChkVerrouillerModifCpteursMoisAnnee.ToString();

            return cTxtLblChkVerrouillerModifCpteursMoisAnnee.ToString();
        }

        // chkShowAllOptions
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkShowAllOptions
        /// </summary>
        private string szShowAllOptions()
        {
            // Checked shows every menu option in the billing window. Unchecked keeps the usual
            // menu display.
            string lblShowAllOptions;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkShowAllOptions, false) == true)
            {
                lblShowAllOptions = "Toutes les options de menu seront affichées dans la fenêtre facturation.";
            }
            else
            {
                lblShowAllOptions = "Les options de menu de la fenêtre facturation seront affichées " +
                                    "'normalement'.";
            }

            this.lblShowAllOptions.Text = lblShowAllOptions;

            return lblShowAllOptions;
        }

        // chkEnDevGI
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkEnDevGI
        /// </summary>
        private string szEnDevGI()
        {
            // Checked switches the practice management and planning application to development
            // mode in the wording. Unchecked describes normal operation.
            string lblEnDevGI;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkEnDevGI, false) == true)
            {
                lblEnDevGI = "L'application 'Gestion cabinet / budgets des temps - plannings' " +
                             "fonctionnera en mode 'développement'.";
            }
            else
            {
                lblEnDevGI = "L'application 'Gestion cabinet / budgets des temps - plannings' " +
                             "fonctionnera 'normalement'.";
            }

            this.lblEnDevGI.Text = lblEnDevGI;

            return lblEnDevGI;
        }

        // chkCrystalReports
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkCrystalReports
        /// </summary>
        private string szCrystalReports()
        {
            // Unchecked adds an exception: the reporting options still appear when the edition
            // country is Morocco. This method only describes that rule; it reads no country
            // setting.
            string lblCrystalReports;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkCrystalReports, false) == true)
            {
                lblCrystalReports =
                    "Les options 'Crystal reports' seront visibles dans la fenêtre des paramétres d'édition de la " +
                    "facture.";
            }
            else
            {
                lblCrystalReports = "Les options 'Crystal reports' ne seront pas visibles ";
                lblCrystalReports +=
                    "dans la fenêtre des paramétres d'édition de la facture sauf si le pays d'édition est ";
                lblCrystalReports += "le Maroc.";
            }

            this.lblCrystalReports.Text = lblCrystalReports;

            return lblCrystalReports;
        }

        // chkModelisateurModeFull
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkModelisateurModeFull
        /// </summary>
        private string szModelisateurModeFull()
        {
            // Unchecked restricts full access to the invoice designer to a system user. That
            // sentence is built over three appends and ends with the '.' appended last.
            string lblModelisateurModeFull;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkModelisateurModeFull, false) == true)
            {
                lblModelisateurModeFull =
                    "Toutes les fonctionnalités du modélisateur de la facture seront accessibles.";
            }
            else
            {
                lblModelisateurModeFull =
                    "Toutes les fonctionnalités du modélisateur de la facture ne seront accessibles ";
                lblModelisateurModeFull += "qu'avec un utilisateur 'Système' de Sage Production Experts";
                lblModelisateurModeFull += ".";
            }

            this.lblModelisateurModeFull.Text = lblModelisateurModeFull;

            return lblModelisateurModeFull;
        }

        // chkAutreDatabaseNameSvrSql
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkAutreDatabaseNameSvrSql
        /// </summary>
        private string szAutreDatabaseNameSvrSql()
        {
            // Only the negation differs. The text states whether the installation runs in hosted
            // or multi-database mode.
            string lblAutreDatabaseNameSvrSql;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkAutreDatabaseNameSvrSql, false) == true)
            {
                lblAutreDatabaseNameSvrSql =
                    "Sage Production Experts est en utilisation hébergement / multibase.";
            }
            else
            {
                lblAutreDatabaseNameSvrSql =
                    "Sage Production Experts n'est pas en utilisation hébergement / multibase.";
            }

            this.lblAutreDatabaseNameSvrSql.Text = lblAutreDatabaseNameSvrSql;

            return lblAutreDatabaseNameSvrSql;
        }

        // chkNewTimeBudget
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkNewTimeBudget
        /// </summary>
        private string szNewTimeBudget()
        {
            // The lead-in names the areas concerned and excludes remote or disconnected time
            // entry. Only 'la nouvelle' or 'l'ancienne' varies, before ' interface.'.
            string lblNewTimeBudget = "Budgets des temps / plannings / lettre de mission / saisie des " +
                                      "temps directe ";
            lblNewTimeBudget += "(hors saisie déportée ou déconnectée) : vous avez accès à ";
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkNewTimeBudget, false) == true)
            {
                lblNewTimeBudget += "la nouvelle";
            }
            else
            {
                lblNewTimeBudget += "l'ancienne";
            }

            lblNewTimeBudget += " interface.";
            this.lblNewTimeBudget.Text = lblNewTimeBudget;

            return lblNewTimeBudget;
        }

        // chkSaisieDirecteTempsSqlServer
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieDirecteTempsSqlServer
        /// </summary>
        private string szSaisieDirecteTempsSqlServer()
        {
            // Checked: entered times update billing directly. Unchecked: the staff member must
            // send them, and the person issuing invoices must import them.
            string lblSaisieDirecteTempsSqlServer;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieDirecteTempsSqlServer, false) == true)
            {
                lblSaisieDirecteTempsSqlServer =
                    "Les temps saisis par le collaborateur sont mis à jour directement dans la facturation.";
            }
            else
            {
                lblSaisieDirecteTempsSqlServer =
                    "Les temps saisis par le collaborateur doivent être envoyés par ce dernier " +
                    "et importés en facturation par la personne chargée d'établir les factures.";
            }

            this.lblSaisieDirecteTempsSqlServer.Text = lblSaisieDirecteTempsSqlServer;

            return lblSaisieDirecteTempsSqlServer;
        }

        // chkSaisieForfaitParActivite
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieForfaitParActivite
        /// </summary>
        private string szSaisieForfaitParActivite()
        {
            string lblSaisieForfaitParActivite;
            // Each branch sentence ends with a space, so the requirement sentence appended after
            // the branch reads as a second sentence.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieForfaitParActivite, false) == true)
            {
                lblSaisieForfaitParActivite = "L'éditeur de saisie des temps permet de saisir le nombre " +
                                              "d'actes à refacturer au forfait. ";
            }
            else
            {
                lblSaisieForfaitParActivite = "L'éditeur de saisie des temps ne permet pas de saisir le " +
                                              "nombre d'actes à refacturer au forfait. ";
            }

            // The sentence requiring this box for the FOAC billing rule is appended in both
            // states.
            lblSaisieForfaitParActivite +=
                "Il est nécessaire de cocher cette case pour pouvoir utiliser la règle de facturation FOAC.";
            this.lblSaisieForfaitParActivite.Text = lblSaisieForfaitParActivite;

            return lblSaisieForfaitParActivite;
        }

        // chkSaisieTempsModeDeconnecte
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieTempsModeDeconnecte
        /// </summary>
        private string szSaisieTempsModeDeconnecte()
        {
            // Toggles whether a staff member can enter times while disconnected from the server
            // after extracting a file.
            string lblSaisieTempsModeDeconnecte;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieTempsModeDeconnecte, false) == true)
            {
                lblSaisieTempsModeDeconnecte =
                    "Le collaborateur peut saisir ses temps après avoir extrait un dossier en étant " +
                    "déconnecté du serveur.";
            }
            else
            {
                lblSaisieTempsModeDeconnecte =
                    "Le collaborateur ne peut pas saisir ses temps s'il est déconnecté du serveur.";
            }

            this.lblSaisieTempsModeDeconnecte.Text = lblSaisieTempsModeDeconnecte;

            return lblSaisieTempsModeDeconnecte;
        }

        // chkSaisieTempsSiteModeDeconnecte
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieTempsSiteModeDeconnecte
        /// </summary>
        private string szSaisieTempsSiteModeDeconnecte()
        {
            // Both states run to two lines through an embedded \r\n. Checked describes fetching
            // billing data from a mediation server and sending times back over the internet.
            // Unchecked says neither is possible and that staff must connect to the billing site's
            // server.
            string lblSaisieTempsSiteModeDeconnecte;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieTempsSiteModeDeconnecte, false) == true)
            {
                lblSaisieTempsSiteModeDeconnecte =
                    "Les collaborateurs du site courant peuvent saisir leurs temps à partir des informations " +
                    "créées en facturation (Missions, activités, Frais et Débours) et récupérées via internet " +
                    "depuis un serveur de médiation.\r\n";
                lblSaisieTempsSiteModeDeconnecte +=
                    "Ils peuvent également envoyer leur saisie des temps via internet sur ce serveur de médiation. ";
                lblSaisieTempsSiteModeDeconnecte +=
                    "Les lignes de temps seront ensuite récupérées dans la facturation.";
            }
            else
            {
                lblSaisieTempsSiteModeDeconnecte =
                    "Les collaborateurs du site courant ne peuvent pas récupérer, via internet et un serveur de" +
                    " médiation, les informations créées en facturation (Missions, activités, Frais et Débours). Ils" +
                    " ne peuvent pas non plus envoyer leurs temps vers la facturation via internet et ce serveur de" +
                    " médiation.\r\n";
                lblSaisieTempsSiteModeDeconnecte +=
                    "Pour saisir leurs temps, ils doivent se connecter sur le serveur du site de facturation.";
            }

            this.lblSaisieTempsSiteModeDeconnecte.Text = lblSaisieTempsSiteModeDeconnecte;

            return lblSaisieTempsSiteModeDeconnecte;
        }

        // chkVerrouTemporelSaisieTemps
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkVerrouTemporelSaisieTemps
        /// </summary>
        private string szVerrouTemporelSaisieTemps()
        {
            // Checked describes the time lock: no new time lines dated before the last line sent.
            // Unchecked says lines can be entered without any date constraint.
            string lblVerrouTemporelSaisieTemps;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkVerrouTemporelSaisieTemps, false) == true)
            {
                lblVerrouTemporelSaisieTemps =
                    "Le verrou temporel de la saisie des temps est activé. Le collaborateur ne peut pas " +
                    "saisir de nouvelles lignes de temps ayant une date inférieure à la dernière ligne de temps envoyée.";
            }
            else
            {
                lblVerrouTemporelSaisieTemps =
                    "Le verrou temporel de la saisie des temps est désactivé. Le collaborateur peut " +
                    "saisir de nouvelles lignes de temps sans contrainte de date.";
            }

            this.lblVerrouTemporelSaisieTemps.Text = lblVerrouTemporelSaisieTemps;

            return lblVerrouTemporelSaisieTemps;
        }

        // chkSaisieColonneCodeActiviteSaisieTemps
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieColonneCodeActiviteSaisieTemps
        /// </summary>
        private string szSaisieColonneCodeActiviteSaisieTemps()
        {
            // Both states use a literal \r\n between the two sentences, unlike the
            // Environment.NewLine used by the StringBuilder methods above.
            string lblSaisieColonneCodeActiviteSaisieTemps;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteSaisieTemps, false) == true)
            {
                lblSaisieColonneCodeActiviteSaisieTemps =
                    "Ajout d’une colonne 'Code activité' en saisie des temps." +
                    "\r\n" +
                    "Le collaborateur peut saisir un code activité en saisie des temps, le libellé de l’activité " +
                    "associée sera renseigné automatiquement.";
            }
            else
            {
                lblSaisieColonneCodeActiviteSaisieTemps =
                    "La colonne 'Code activité' n’est pas présente en saisie des temps." +
                    "\r\n" +
                    "Le collaborateur saisit ses temps en sélectionnant un libellé d’activité.";
            }

            this.lblSaisieColonneCodeActiviteSaisieTemps.Text = lblSaisieColonneCodeActiviteSaisieTemps;

            return lblSaisieColonneCodeActiviteSaisieTemps;
        }

        // chkSaisieColonneCodeActiviteSaisieFD
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkSaisieColonneCodeActiviteSaisieFD
        /// </summary>
        private string szSaisieColonneCodeActiviteSaisieFD()
        {
            // Mirrors the activity code option above for expenses and disbursements. With the
            // 'Code FD' column present, the product label is filled in from the code.
            string lblSaisieColonneCodeActiviteSaisieFD;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkSaisieColonneCodeActiviteSaisieFD, false) == true)
            {
                lblSaisieColonneCodeActiviteSaisieFD =
                    "Ajout d’une colonne 'Code FD' en saisie des frais et débours." +
                    "\r\n" +
                    "Le collaborateur peut saisir un code frais et débours en saisie des frais et débours, " +
                    "le libellé du produit associé sera renseigné automatiquement.";
            }
            else
            {
                lblSaisieColonneCodeActiviteSaisieFD =
                    "La colonne 'Code FD' n’est pas présente en saisie des frais et débours." +
                    "\r\n" +
                    "Le collaborateur saisit ses frais et débours en sélectionnant un libellé de frais " +
                    "et débours.";
            }

            this.lblSaisieColonneCodeActiviteSaisieFD.Text = lblSaisieColonneCodeActiviteSaisieFD;

            return lblSaisieColonneCodeActiviteSaisieFD;
        }

        // chkMajDonneesChaqueOuverture
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkMajDonneesChaqueOuverture
        /// </summary>
        private string szMajDonneesChaqueOuverture()
        {
            // Both states end with the same pointer to the manual update menu. Only 'activée'
            // versus 'désactivée' and the warning about long processing times differ.
            string lblMajDonneesChaqueOuverture;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkMajDonneesChaqueOuverture, false) == true)
            {
                lblMajDonneesChaqueOuverture =
                    "La mise à jour des données (compteurs bulletins et lignes comptables, plan comptable de " +
                    "l'entité, dossiers, collaborateurs) à chaque ouverture de la fenêtre facturation est " +
                    "activée. Les temps de traitements peuvent être longs." +
                    "\r\n" +
                    "Pour information, une mise à jour manuelle est possible. Sélectionner Outils/ Mise à jour/ " +
                    "Mise à jour générale.";
            }
            else
            {
                lblMajDonneesChaqueOuverture =
                    "La mise à jour des données (compteurs bulletins et lignes comptables, plan comptable de" +
                    " l'entité, dossiers, collaborateurs) à chaque ouverture de la fenêtre facturation est " +
                    "désactivée." +
                    "\r\n" +
                    "Pour information, une mise à jour manuelle est possible. Sélectionner Outils/ Mise à jour/ " +
                    "Mise à jour générale.";
            }

            this.lblMajDonneesChaqueOuverture.Text = lblMajDonneesChaqueOuverture;

            return lblMajDonneesChaqueOuverture;
        }

        // chkExportDonneesComptablesVersBaseSQL
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkExportDonneesComptablesVersBaseSQL
        /// </summary>
        private string szExportDonneesComptablesVersBaseSQL()
        {
            // Only 'sont visibles' versus 'ne sont pas visibles' differs. The menu path sentence
            // after \r\n is identical in both states.
            string lblExportDonneesComptablesVersBaseSQL;
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkExportDonneesComptablesVersBaseSQL, false) == true)
            {
                lblExportDonneesComptablesVersBaseSQL =
                    "Les options de menu de la fenêtre facturation permettant l'export des données comptables " +
                    "vers la base SQL sont visibles." +
                    "\r\n" +
                    "Ces options sont accessibles via Outils/Utilitaires/Export données comptables.";
            }
            else
            {
                lblExportDonneesComptablesVersBaseSQL =
                    "Les options de menu de la fenêtre facturation permettant l'export des données comptables " +
                    "vers la base SQL ne sont pas visibles." +
                    "\r\n" +
                    "Ces options sont accessibles via Outils/Utilitaires/Export données comptables.";
            }

            this.lblExportDonneesComptablesVersBaseSQL.Text = lblExportDonneesComptablesVersBaseSQL;

            return lblExportDonneesComptablesVersBaseSQL;
        }

        // chkFusionSynchroSQLPortableServeur
        /// <summary>
        /// Pour connaître le texte d'explication du paramètre : 
        /// chkFusionSynchroSQLPortableServeur
        /// </summary>
        private string szFusionSynchroSQLPortableServeur()
        {
            // The two constants and strSynchomingSqlVersMongoDbOn are fragments reused in both
            // branches. They are joined with Strings.Space(1) between sentences.
            string lblFusionSynchroSQLPortableServeur;
            const string lblNormalEx = "Les options du menu 'Extraction' de Espace Expert sont ";
            const string lblSep = "des bases SQL des portables vers la base SQL du serveur lors des " + 
                                  "synchronisations";
            string strSynchomingSqlVersMongoDbOn = "La synchronisation de la base MongoDb vers la base SQL est ";

            // The branch completes the opening 'La fusion des bases SQL est ' with the merge
            // status.
            lblFusionSynchroSQLPortableServeur = "La fusion des bases SQL est ";
            // The test is against false, so the unchecked state is handled first.
            if (ClassesDAO.Library.vbRenvCheckBoxEnBool(ref chkFusionSynchroSQLPortableServeur, false) == false)
            {
                // Unchecked: the merge is finished or not running, the extraction menu options are
                // available, data is sent from the laptop databases to the server, and
                // synchronisation to SQL is enabled.
                lblFusionSynchroSQLPortableServeur += "terminée ou n'est pas en cours. " + 
                                                      lblNormalEx + "disponibles. Les informations sont " +
                                                      "remontées " + lblSep + "." + Strings.Space(1) +
                                                      strSynchomingSqlVersMongoDbOn + "activée.";
            }
            else
            {
                // Checked: the merge has begun, the extraction options are disabled, no data is
                // sent up, and synchronisation is disabled. All three statements flip together
                // with the one check box.
                lblFusionSynchroSQLPortableServeur += "commencée. " + lblNormalEx + "désactivées. Aucune " +
                                                      "information n'est remontée " + lblSep + "." +
                                                      Strings.Space(1) + strSynchomingSqlVersMongoDbOn +
                                                      "désactivée.";
            }

            this.lblFusionSynchroSQLPortableServeur.Text = lblFusionSynchroSQLPortableServeur;

            return lblFusionSynchroSQLPortableServeur;
        }

        /// <summary>
        /// This is the standard form disposal pattern. When disposing is true, the call comes from
        /// an explicit Dispose rather than from finalization, and the owned component container is
        /// released first.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null test handles a form whose components container was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base call runs on every path, including finalization, so the form's own
            // resources are released even when components is null.
            base.Dispose(disposing);
        }
    }
}
