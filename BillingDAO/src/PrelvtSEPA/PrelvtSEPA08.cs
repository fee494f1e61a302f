/*
 * Generates SEPA mandate reference numbers (RUM) for client dossiers of a direct-debit entity and
 * fills in missing signature dates on existing mandates, working through ADO against SQL Server.
 * One StruPrlvtSepa value, passed by ref through every method, carries the entity records, the
 * current dossier's records, its DossierCompteClient row, the per-dossier flags and the counters.
 * Generation runs either for one dossier with confirmation dialogs (bOneDossierForRUM true) or
 * over every qualifying dossier, where failures and the final count are written as error rows and
 * then shown in a journal report. For each dossier and bank code (PAYE or GESCAB),
 * TesterAndAffecterRumToDossier decides whether a number is needed, reserves it through a stored
 * procedure on the entity, checks that no other dossier already holds it, and writes both RUM
 * columns. The three Lancer entry points each open the connection before their work and close it
 * afterwards.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.Tables;
using Microsoft.VisualBasic;
using System;
using CalneLia.BillingCore.Database;

namespace BillingDAO.PrelvtSEPA
{
    /// <summary>
    /// Keeps no run data of its own: the properties are set only in the constructor, and everything
    /// that changes during a run lives in the StruPrlvtSepa the caller passes.
    /// </summary>
    public class PrelvtSEPA08
    {
        private ArgumentsDAO ArgumentsDAO { get; set; }
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }

        /// <summary>
        /// Hands the caller's ArgumentsDAO and ClassesDAO on to each helper it creates;
        /// RazStructTables is built without them.
        /// </summary>
        public PrelvtSEPA08(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            this.RazStructTables = new RazStructTables();
            this.RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            this.ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }

        /// <summary>
        /// Checks the entity's RUM settings in strDoqEntite before any number is generated: the
        /// digit count must be above zero, and the radical must not be empty. The checks run in
        /// that order and stop at the first failure, so at most one dialog appears before the
        /// method returns false. The closing sentence of the message depends on whether one dossier
        /// or the whole batch is being processed.
        /// </summary>
        private bool bTesterDatasEntiteForRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bRenv = true;
            string szMessage_Init = "Dans l'état des prélèvements SEPA, dans 'Calcul automatique de la référence unique de mandat (RUM) SEPA pour les dossiers clients";
            szMessage_Init += "' la zone '";
            string szMessage_End;
            if (strPrlvtSepaArg.bOneDossierForRUM == true)
            {
                szMessage_End = "Génération du numéro de mandat (RUM) impossible.";
            }
            else
            {
                szMessage_End = "Affectation de la référence unique de mandat (RUM) aux dossiers impossible.";
            }
            string szMessage;

            // A digit count of 0 or less stops generation here.
            if ((bRenv == true) &&
                (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strDoqEntite.vlDoqNbreChiffresInNumeroRUMSepaEntite) <= 0))
            {
                szMessage = szMessage_Init;
                szMessage += "Nombre de chiffres dans le numéro";
                szMessage += "' n'est pas renseignée.\r\n";
                szMessage += szMessage_End;
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage,
                    "Sage Gestion Cabinet Experts");
                bRenv = false;
            }

            if ((bRenv == true) &&
                (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDoqEntite.vszDoqRadicalRUMSepaEntite) == ""))
            {
                szMessage = szMessage_Init;
                szMessage += "Radical du RUM";
                szMessage += "' n'est pas renseignée.\r\n";
                szMessage += szMessage_End;
                ClassesDAO.CopyLibrary.DialogMess(true, szMessage,
                    "Sage Gestion Cabinet Experts");
                bRenv = false;
            }

            return bRenv;
        }

        /// <summary>
        /// Builds the opening sentence used in batch-mode messages, so that each logged row names
        /// the dossier (name and code) and the bank label looked up from
        /// szCodeInformationsBancairesForSepaForRUM. It ends with a line break so that the detail
        /// can follow.
        /// </summary>
        private string szRenvMessEnteteForRumSepaOneDossier(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szRenv;

            szRenv = "Dossier " + strPrlvtSepaArg.strDosDossier.vszDosNomDossier;
            szRenv += " (" + strPrlvtSepaArg.strDosDossier.vszDosCodeDossier;
            szRenv += "). Banque ";
            szRenv += ClassesDAO.Missions06.szRenvLibelleInformationsBancairesWithCode(
                strPrlvtSepaArg.szCodeInformationsBancairesForSepaForRUM) + ".";
            szRenv += Strings.Space(1) + "Il n'a pas été possible d'affecter un nouveau RUM.\r\n";

            return szRenv;
        }

        /// <summary>
        /// Reserves the next mandate number for the entity. It saves the entity's last attributed
        /// number, runs the stored procedure for szCodeEntitePrlvt, rereads strDoqEntite and
        /// accepts the result only if the stored number rose by exactly one. For example, a saved
        /// 41 and a reread 42 give a difference of 1, and lNbreForRUM becomes 42; a reread 41
        /// (difference 0) or 43 (difference 2) fails, with the text in szMessArg. szMessArg is
        /// written only on failure.
        /// </summary>
        private bool bGenererAndTesterNumeroRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg,
            ref string szMessArg)
        {
            bool bRenv;
            string szRequeteSql;
            int? vlDifference;
            int? vlSaveDoqDernierNumeroRUMAttribueSepaEntite;

            bRenv = true;

            // Must be taken before the procedure runs, because the reread below overwrites
            // strDoqEntite.
            vlSaveDoqDernierNumeroRUMAttribueSepaEntite = strPrlvtSepaArg.strDoqEntite.vlDoqDernierNumeroRUMAttribueSepaEntite;

            // The procedure's effect is not read from this call; it is verified by rereading the
            // entity record and comparing the numbers.
            szRequeteSql = "EXECUTE procGISetFieldDoqDernierNumeroRUMAttribueSepaEntite ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.szCodeEntitePrlvt, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strPrlvtSepaArg.strArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strPrlvtSepaArg.strArg, strPrlvtSepaArg.strDoqEntite, 
                strPrlvtSepaArg.strDosEntite);

            vlDifference = ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strDoqEntite.vlDoqDernierNumeroRUMAttribueSepaEntite) -
                ClassesDAO.CopyLibrary.lNullZero(vlSaveDoqDernierNumeroRUMAttribueSepaEntite);
            if ((vlDifference == null) || (vlDifference <= 0) || (vlDifference > 1))
            {
                szMessArg = "Il n'a pas été possible de générer un nouveau numéro mandat.\r\n";
                szMessArg += "(Différence : " + Convert.ToString(vlDifference) + ")\r\n";
                // Single mode shows this text in a dialog, so it invites a retry; batch mode logs
                // it, so the dossier header is put in front to identify the row.
                if (strPrlvtSepaArg.bOneDossierForRUM == true)
                {
                    szMessArg += "Veuillez retenter la génération du numéro de mandat (RUM).";
                }
                else
                {
                    szMessArg = szRenvMessEnteteForRumSepaOneDossier(ref strPrlvtSepaArg) + szMessArg;
                }
                bRenv = false;
            }

            // Set even when the check failed; callers stop on a false return, so the value is used
            // only after success.
            strPrlvtSepaArg.lNbreForRUM = ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strDoqEntite.vlDoqDernierNumeroRUMAttribueSepaEntite);

            return bRenv;
        }

        /// <summary>
        /// Asks the user to confirm generation, with Yes as the default button, and on yes checks
        /// the entity settings. False means the user declined or the settings are incomplete. It is
        /// reached only in single-dossier mode.
        /// </summary>
        private bool bGenererNumeroRUMSepaOneDossier(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bRenv;
            string szMessage = "";

            bRenv = true;
            szMessage = "Voulez-vous générer un nouveau numéro de mandat SEPA (RUM) ?\r\n";
            szMessage += "Les paramètres de 'calcul' du numéro de mandat sont \r\n";
            szMessage += "définis dans l'état des prélèvements SEPA.";
            if (ClassesDAO.Library.bDialogMess(true,
                szMessage, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
            {
                bRenv = false;
            }

            if ((bRenv == true) &&
                (bTesterDatasEntiteForRUMSepa(ref strPrlvtSepaArg) == false))
            {
                bRenv = false;
            }

            return bRenv;
        }

        /// <summary>
        /// Builds the RUM as the entity radical followed by lNbreForRUM. With a digit count above
        /// zero, the number goes through szCompleteJMASMH with that count. Otherwise it is appended
        /// as written, so radical "AB" and number 42 give "AB42".
        /// </summary>
        private string szRenvRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szRenv;

            if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strDoqEntite.vlDoqNbreChiffresInNumeroRUMSepaEntite) <= 0)
            {
                szRenv = Convert.ToString(strPrlvtSepaArg.lNbreForRUM);
            }
            else
            {
                szRenv = ClassesDAO.CopyLibrary.szCompleteJMASMH(Convert.ToString(strPrlvtSepaArg.lNbreForRUM),
                    ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strDoqEntite.vlDoqNbreChiffresInNumeroRUMSepaEntite));
            }

            return ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDoqEntite.vszDoqRadicalRUMSepaEntite) + szRenv;
        }

        /// <summary>
        /// Builds the new RUM and looks for any other dossier whose DossierCompteClient row already
        /// holds it as its GesCab or its Paye mandate number; only the first matching row is
        /// examined. In single mode the user may still accept the duplicate. In batch mode the
        /// clash is logged, and the dossier is skipped for this bank. The recordset is closed on
        /// every path.
        /// </summary>
        private bool bTesterExistenceNewRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bRenv;
            string szRequeteSql, szMessage;
            string szDossier;
            Recordset rstRecordset = new Recordset();
            TableDossiers TableDossiers = new TableDossiers();

            bRenv = true;

            // Stored in the shared structure so that the second RechIbanIdentiqueForRUM pass and
            // the final write read this exact number.
            strPrlvtSepaArg.szNewRumSepaForRUM = this.szRenvRUMSepa(ref strPrlvtSepaArg);

            // The join maps each DossierCompteClient row to its dossier; excluding the current
            // dossier's code keeps a match on the dossier itself from counting as a clash.
            szRequeteSql = "Select Dos01.* From DossierCompteClient As Dcc01 ";
            szRequeteSql += " Inner Join Dossiers As Dos01 On (Dcc01.dccNoEnregDosDossier = Dos01.dosNoEnreg) ";
            szRequeteSql += " Where (Dcc01.dccNumeroMandatSEPAGesCab = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.szNewRumSepaForRUM, false);
            szRequeteSql += " Or Dcc01.dccNumeroMandatSEPAPaye = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.szNewRumSepaForRUM, false) + ")";
            szRequeteSql += Strings.Space(1) + "And" + Strings.Space(1);
            szRequeteSql += "Dos01.dosCodeDossier <> ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strDosDossier.vszDosCodeDossier, false);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSql, strPrlvtSepaArg.strArg);
            if (rstRecordset.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTableDossiers(rstRecordset, TableDossiers);
                // Repeats the SQL exclusion on the row read, so only a different dossier raises
                // the message.
                if (ClassesDAO.CopyLibrary.szNullVide(TableDossiers.vszDosCodeDossier) != 
                    ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDosDossier.vszDosCodeDossier))
                {
                    szDossier = ClassesDAO.Library.szRenvChaineWith3Chaines(
                        ClassesDAO.CopyLibrary.szNullVide(TableDossiers.vszDosNomDossier),
                        ClassesDAO.CopyLibrary.szNullVide(TableDossiers.vszDosRaisonSociale),
                        ClassesDAO.CopyLibrary.szNullVide(TableDossiers.vszDosCodeDossier));
                    if (strPrlvtSepaArg.bOneDossierForRUM == true)
                    {
                        szMessage = "Un nouveau numéro de mandat a été généré automatiquement.\r\n";
                        szMessage += "Le dossier " + szDossier + " (" + TableDossiers.vszDosCodeDossier;
                        szMessage += ") a déjà ce numéro de mandat : ";
                        szMessage += strPrlvtSepaArg.szNewRumSepaForRUM + "\r\n";
                        szMessage += "Confirmez-vous ce numéro de mandat ?";
                        // Answering no returns false, and no RUM is written. This method does not
                        // roll back the entity counter that was already raised.
                        if (ClassesDAO.Library.bDialogMess(true, szMessage,
                            "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                        {
                            bRenv = false;
                        }
                    }
                    else
                    {
                        szMessage = szRenvMessEnteteForRumSepaOneDossier(ref strPrlvtSepaArg);
                        szMessage += "Le dossier " + szDossier + " (" + TableDossiers.vszDosCodeDossier;
                        szMessage += ") a déjà le nouveau numéro de mandat généré automatiquement (";
                        szMessage += strPrlvtSepaArg.szNewRumSepaForRUM + ")";
                        szMessage += ".";
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg,
                            strPrlvtSepaArg.vszCodeApplicationErrFact, szMessage);
                        bRenv = false;
                    }
                }
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstRecordset);

            return bRenv;
        }

        /// <summary>
        /// Loads the DossierCompteClient row identified by the current dossier's record number
        /// together with the entity's record number. strDosDossier and strDosEntite must therefore
        /// already be loaded.
        /// </summary>
        public void RechDatasOnDccForOneDossierRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            strPrlvtSepaArg.strDcc.vlDccNoEnregDosDossier = strPrlvtSepaArg.strDosDossier.vlDosNoEnreg;
            strPrlvtSepaArg.strDcc.vlDccNoEnregDosEntite = strPrlvtSepaArg.strDosEntite.vlDosNoEnreg;
            ClassesDAO.RechEnregTables.bRechEnregTableDossierCompteClient(strPrlvtSepaArg.strArg,
                strPrlvtSepaArg.strDcc);
        }

        /// <summary>
        /// Loads the dossier's main, DossierAutre and DossierQuatre records from
        /// szCodeDossierForRUM. The last two are looked up from strDosDossier, so the main record
        /// has to be read first.
        /// </summary>
        public void RechDatasForOneDossierRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            strPrlvtSepaArg.strDosDossier.vszDosCodeDossier = strPrlvtSepaArg.szCodeDossierForRUM;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strPrlvtSepaArg.strArg,
                strPrlvtSepaArg.strDosDossier);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierAutreWithCode(strPrlvtSepaArg.strArg,
                strPrlvtSepaArg.strDodDossier, strPrlvtSepaArg.strDosDossier);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strPrlvtSepaArg.strArg,
                strPrlvtSepaArg.strDoqDossier, strPrlvtSepaArg.strDosDossier);
        }

        /// <summary>
        /// Decides which RUM columns in strDcc get a value and sets the flags that later steps
        /// read. When the GesCab and Paye IBANs are equal and not empty, two cases apply. If both
        /// RUMs are empty, both get the new RUM and bNeedNewRumCalcAutom is set. If one is empty,
        /// the other is copied into it and bSetRumVirmtPayeToGesCab or bSetRumGesCabToVirmtPaye is
        /// set. Otherwise, including when both RUMs are filled, only the current bank's column
        /// receives the new RUM; the other column is overwritten too when the matching bEcrase flag
        /// is set.
        /// </summary>
        private void RechIbanIdentiqueForRUM(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bTester;

            bTester = false;

            // An empty Paye IBAN never counts as identical, even when the GesCab IBAN is empty
            // too.
            if ((ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDodDossier.vszDodIBANNonFormateDossier) ==
                ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDodDossier.vszDodIBANNonFormateDossierGesCab)) &&
                (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDodDossier.vszDodIBANNonFormateDossier) != ""))
            {
                strPrlvtSepaArg.bIbanIdentiqueGesCabVirtPaye = true;
            }
            else
            {
                strPrlvtSepaArg.bIbanIdentiqueGesCabVirtPaye = false;
            }

            if (strPrlvtSepaArg.bIbanIdentiqueGesCabVirtPaye == true)
            {
                // On the first pass szNewRumSepaForRUM may still hold an earlier value.
                // TesterAndAffecterRumToDossier reloads strDcc and calls this method again once
                // the real number exists.
                if ((ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab) == "") &&
                    (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye) == ""))
                {
                    strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab = strPrlvtSepaArg.szNewRumSepaForRUM;
                    strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye = strPrlvtSepaArg.szNewRumSepaForRUM;
                    strPrlvtSepaArg.bNeedNewRumCalcAutom = true;
                }
                else if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab) == "")
                {
                    strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab =
                        strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye;
                    strPrlvtSepaArg.bSetRumVirmtPayeToGesCab = true;
                }
                else if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye) == "")
                {
                    strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye =
                        strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab;
                    strPrlvtSepaArg.bSetRumGesCabToVirmtPaye = true;
                }
                else
                {
                    bTester = true;
                }
            }
            else
            {
                bTester = true;
            }

            if (bTester == true)
            {
                // Any code other than PAYE or GESCAB leaves strDcc and the flags unchanged.
                switch (strPrlvtSepaArg.szCodeInformationsBancairesForSepaForRUM)
                {
                    case "PAYE":
                        strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye = strPrlvtSepaArg.szNewRumSepaForRUM;
                        strPrlvtSepaArg.bNeedNewRumCalcAutom = true;
                        if (strPrlvtSepaArg.bEcraseRumGesCabWithVirmtPaye == true)
                        {
                            strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab =
                                strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye;
                        }
                        break;
                    case "GESCAB":
                        strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab = strPrlvtSepaArg.szNewRumSepaForRUM;
                        strPrlvtSepaArg.bNeedNewRumCalcAutom = true;
                        if (strPrlvtSepaArg.bEcraseRumVirmtPayeWithGesCab == true)
                        {
                            strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye =
                                strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Writes both RUM columns of strDcc through the stored procedure, keyed by entity code and
        /// dossier code, then counts the assignment and reloads the dossier records. bRumAffectee
        /// is set first and stays set for the rest of the dossier; the GESCAB pass of the batch
        /// reads it.
        /// </summary>
        private void AffecterNewRUMSepaToOneDossier(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szRequeteSql;

            strPrlvtSepaArg.bRumAffectee = true;

            szRequeteSql = "EXECUTE procGIMajDossierCompteClientRumMandatSepa ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strDosEntite.vszDosCodeDossier, true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strDosDossier.vszDosCodeDossier, true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye, true);
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strPrlvtSepaArg.strArg.strTbaSql,
                EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);

            strPrlvtSepaArg.lNbreRUMAffectesForRUM = strPrlvtSepaArg.lNbreRUMAffectesForRUM + 1;

            this.RechDatasForOneDossierRUMSepa(ref strPrlvtSepaArg);
        }

        /// <summary>
        /// Builds the end of a sentence saying that the Paye bank's RUM follows the GesCab one.
        /// bSeraLaMemeArg true gives a statement ending in "."; false gives a question ending in "
        /// ?". A pending new number adds " qui sera". For example, false with a number pending
        /// gives "de la banque virement paye soit la même que celle qui sera définie sur la banque
        /// gestion cabinet ?".
        /// </summary>
        private string szRenvMessEcraserRumBqVirmtPayeWithGesCab(ref StruPrlvtSepa strPrlvtSepaArg,
            bool bSeraLaMemeArg)
        {
            string szRenv;

            szRenv = "de la banque virement paye ";
            if (bSeraLaMemeArg == true)
            {
                szRenv += "sera";
            }
            else
            {
                szRenv += "soit";
            }
            szRenv += " la même que celle";
            if (strPrlvtSepaArg.bNeedNewRumCalcAutom == true)
            {
                szRenv += " qui sera";
            }
            szRenv += " définie sur la banque gestion cabinet";
            if (bSeraLaMemeArg == true)
            {
                szRenv += ".";
            }
            else
            {
                szRenv += " ?";
            }

            return szRenv;
        }

        /// <summary>
        /// Same as szRenvMessEcraserRumBqVirmtPayeWithGesCab with the two banks swapped. For
        /// example, bSeraLaMemeArg true with no pending number gives "de la banque gestion cabinet
        /// sera la même que celle définie sur la banque virement paye.".
        /// </summary>
        private string szRenvMessEcraserRumBqGesCabWithVirmtPaye(ref StruPrlvtSepa strPrlvtSepaArg,
            bool bSeraLaMemeArg)
        {
            string szRenv;

            szRenv = "de la banque gestion cabinet ";
            if (bSeraLaMemeArg == true)
            {
                szRenv += "sera";
            }
            else
            {
                szRenv += "soit";
            }
            szRenv += " la même que celle";
            if (strPrlvtSepaArg.bNeedNewRumCalcAutom == true)
            {
                szRenv += " qui sera";
            }
            szRenv += " définie sur la banque virement paye";
            if (bSeraLaMemeArg == true)
            {
                szRenv += ".";
            }
            else
            {
                szRenv += " ?";
            }

            return szRenv;
        }

        /// <summary>
        /// Handles single-dossier mode when both banks share an IBAN. If a new number is needed, it
        /// asks for confirmation. Then, when the other bank already has a RUM in strDcc, it asks
        /// whether that RUM should be replaced as well, and records a yes in the matching bEcrase
        /// flag for the second RechIbanIdentiqueForRUM pass. If no number is needed, it only tells
        /// the user which RUM is copied to the other bank. It returns false only when generation is
        /// declined or the entity settings are incomplete.
        /// </summary>
        private bool bTesterAndAffecterRumToOneDossier(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bRenv;
            string szMessage, szMessageInit;

            bRenv = true;
            szMessageInit = "L'IBAN de la banque gestion cabinet est le même que ";
            szMessageInit += "celui de la banque virement paye. \r\n";

            szMessage = "Voulez-vous que la référence unique de mandat ";
            string szMessageNextInit = "La référence unique de mandat ";

            if (strPrlvtSepaArg.bNeedNewRumCalcAutom == true)
            {
                if (this.bGenererNumeroRUMSepaOneDossier(ref strPrlvtSepaArg) == false)
                {
                    bRenv = false;
                }

                if (bRenv == true)
                {
                    switch (strPrlvtSepaArg.szCodeInformationsBancairesForSepaForRUM)
                    {
                        case "PAYE":
                            // The GesCab column is read as the first RechIbanIdentiqueForRUM pass
                            // left it. A no answer leaves it unchanged in the final write.
                            if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab) != "")
                            {
                                szMessage = szMessageInit + szMessage +
                                    this.szRenvMessEcraserRumBqGesCabWithVirmtPaye(ref strPrlvtSepaArg, false);
                                if (ClassesDAO.Library.bDialogMess(true, szMessage,
                                    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                                {
                                    strPrlvtSepaArg.bEcraseRumGesCabWithVirmtPaye = true;
                                }
                            }
                            break;
                        case "GESCAB":
                            if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye) != "")
                            {
                                szMessage = szMessageInit + szMessage +
                                    this.szRenvMessEcraserRumBqVirmtPayeWithGesCab(ref strPrlvtSepaArg, false);
                                if (ClassesDAO.Library.bDialogMess(true, szMessage,
                                    "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == true)
                                {
                                    strPrlvtSepaArg.bEcraseRumVirmtPayeWithGesCab = true;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            else
            {
                // Information dialogs only: the copy between the banks was already decided by
                // RechIbanIdentiqueForRUM, and the message uses the statement form ending in ".".
                if (strPrlvtSepaArg.bSetRumVirmtPayeToGesCab == true)
                {
                    szMessage = szMessageInit + szMessageNextInit +
                        this.szRenvMessEcraserRumBqGesCabWithVirmtPaye(ref strPrlvtSepaArg, true);
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage,
                        "Sage Gestion Cabinet Experts");
                }
                if (strPrlvtSepaArg.bSetRumGesCabToVirmtPaye == true)
                {
                    szMessage = szMessageInit + szMessageNextInit +
                        this.szRenvMessEcraserRumBqVirmtPayeWithGesCab(ref strPrlvtSepaArg, true);
                    ClassesDAO.CopyLibrary.DialogMess(true, szMessage,
                        "Sage Gestion Cabinet Experts");
                }
            }

            return bRenv;
        }

        /// <summary>
        /// Runs the whole decision for the current dossier and bank code. It reloads the records,
        /// skips dossiers that do not qualify (batch mode), chooses what to write, reserves and
        /// checks a new number when one is needed, and then writes. Each step runs only while
        /// bTester is still true, so the first refusal or failure ends the work for this bank
        /// without writing anything.
        /// </summary>
        private void TesterAndAffecterRumToDossier(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bTester;
            string szMessage = "";

            bTester = true;

            this.RechDatasForOneDossierRUMSepa(ref strPrlvtSepaArg);
            this.RechDatasOnDccForOneDossierRUMSepa(ref strPrlvtSepaArg);

            if (strPrlvtSepaArg.bOneDossierForRUM == false)
            {
                // Batch filter. PAYE needs a Paye IBAN and no Paye RUM. GESCAB needs a GesCab IBAN
                // and no GesCab RUM. Any other code is skipped. Single mode bypasses these checks.
                switch (strPrlvtSepaArg.szCodeInformationsBancairesForSepaForRUM)
                {
                    case "PAYE":
                        bTester = true;
                        if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDodDossier.vszDodIBANNonFormateDossier) == "")
                        {
                            bTester = false;
                        }
                        if ((bTester == true) &&
                            (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye) != ""))
                        {
                            bTester = false;
                        }
                        break;
                    case "GESCAB":
                        if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDodDossier.vszDodIBANNonFormateDossierGesCab) == "")
                        {
                            bTester = false;
                        }
                        // Skips GESCAB when the PAYE pass just assigned a RUM to a dossier with
                        // matching IBANs, because that pass already set both columns. Both flags
                        // come from the PAYE pass, since the flags are cleared only once per
                        // dossier.
                        if ((bTester == true) &&
                            (strPrlvtSepaArg.bRumAffectee == true) &&
                            (strPrlvtSepaArg.bIbanIdentiqueGesCabVirtPaye == true))
                        {
                            bTester = false;
                        }
                        if ((bTester == true) &&
                            (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab) != ""))
                        {
                            bTester = false;
                        }
                        break;
                    default:
                        bTester = false;
                        break;
                }                
            }

            if (bTester == true)
            {
                // First pass: fixes the target columns and whether a new number is needed, using
                // whatever szNewRumSepaForRUM holds at this point.
                this.RechIbanIdentiqueForRUM(ref strPrlvtSepaArg);
                if (strPrlvtSepaArg.bOneDossierForRUM == true)
                {
                    // With identical IBANs, single mode asks the extra overwrite questions; with
                    // different IBANs, only the generation confirmation is asked.
                    if (strPrlvtSepaArg.bIbanIdentiqueGesCabVirtPaye == true)
                    {
                        if (this.bTesterAndAffecterRumToOneDossier(ref strPrlvtSepaArg) == false)
                        {
                            bTester = false;
                        }
                    }
                    else
                    {
                        if (this.bGenererNumeroRUMSepaOneDossier(ref strPrlvtSepaArg) == false)
                        {
                            bTester = false;
                        }
                    }
                }
            }
            if ((bTester == true) &&
                (strPrlvtSepaArg.bNeedNewRumCalcAutom == true))
            {
                // The failure message goes to a dialog in single mode and to an error row in batch
                // mode.
                if (this.bGenererAndTesterNumeroRUMSepa(ref strPrlvtSepaArg, ref szMessage) == false)
                {
                    if (strPrlvtSepaArg.bOneDossierForRUM == true)
                    {
                        ClassesDAO.CopyLibrary.DialogMess(true, szMessage,
                            "Sage Gestion Cabinet Experts");
                    }
                    else
                    {
                        ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg,
                            strPrlvtSepaArg.vszCodeApplicationErrFact, szMessage);
                    }
                    bTester = false;
                }
                if ((bTester == true) &&
                    (this.bTesterExistenceNewRUMSepa(ref strPrlvtSepaArg) == false))
                {
                    bTester = false;
                }
                // Reloads strDcc to drop the provisional values from the first pass, then repeats
                // the placement with the new number and any overwrite answers collected above.
                if (bTester == true)
                {
                    this.RechDatasOnDccForOneDossierRUMSepa(ref strPrlvtSepaArg);
                    this.RechIbanIdentiqueForRUM(ref strPrlvtSepaArg);
                }
            }

            // When no new number was needed, this writes the values copied between the two banks
            // by the first pass.
            if (bTester == true)
            {
                this.AffecterNewRUMSepaToOneDossier(ref strPrlvtSepaArg);
            }
        }

        /// <summary>
        /// Clears every flag set by RechIbanIdentiqueForRUM, bTesterAndAffecterRumToOneDossier and
        /// AffecterNewRUMSepaToOneDossier, so one dossier's decisions do not carry over to the
        /// next.
        /// </summary>
        private void SetBooleansForGenerRUMToFalse(ref StruPrlvtSepa strPrlvtSepaArg) 
        {
            strPrlvtSepaArg.bIbanIdentiqueGesCabVirtPaye = false;
            strPrlvtSepaArg.bRumAffectee = false;
            strPrlvtSepaArg.bNeedNewRumCalcAutom = false;
            strPrlvtSepaArg.bSetRumGesCabToVirmtPaye = false;
            strPrlvtSepaArg.bSetRumVirmtPayeToGesCab = false;
            strPrlvtSepaArg.bEcraseRumGesCabWithVirmtPaye = false;
            strPrlvtSepaArg.bEcraseRumVirmtPayeWithGesCab = false;
        }

        /// <summary>
        /// Single-dossier entry point. It builds a fresh StruPrlvtSepa from the caller's StruArg
        /// filter and takes the entity code, bank code and dossier code from that filter. It then
        /// loads the entity's main and DossierQuatre records, whose RUM settings and last number
        /// the later steps read, and runs TesterAndAffecterRumToDossier once for that bank.
        /// </summary>
        public void LancerGenerationAutomatiqueRUMSepaWithStruArg(StruArg strArgArg)
        {
            StruPrlvtSepa strPrlvtSepaLoc = new StruPrlvtSepa(this.ArgumentsDAO, this.ClassesDAO);

            strPrlvtSepaLoc.Initialize();

            strPrlvtSepaLoc.RensStruFiltrePrcp01(strArgArg);

            //Connexion à la base de données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaLoc.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            // bGenererAndTesterNumeroRUMSepa later reserves numbers under this entity code.
            strPrlvtSepaLoc.szCodeEntitePrlvt = strPrlvtSepaLoc.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm;



            //Générer RUM Dossier
            strPrlvtSepaLoc.bOneDossierForRUM = true;
            strPrlvtSepaLoc.lNbreRUMAffectesForRUM = 0;

            strPrlvtSepaLoc.szCodeInformationsBancairesForSepaForRUM =
                strPrlvtSepaLoc.strFiltrePrcp01.strRemplirTba.szCodeInformationsBancairesForSepaFrm; //"GESCAB" : Gestion cabinet; "PAYE" : Virement paye
            strPrlvtSepaLoc.szCodeDossierForRUM = strPrlvtSepaLoc.strFiltrePrcp01.strFiltreDossiers.vszCodeDossier;
            this.SetBooleansForGenerRUMToFalse(ref strPrlvtSepaLoc);
            // The entity is itself a dossier record looked up by code. strDoqEntite is read from
            // it, so it must be loaded first.
            strPrlvtSepaLoc.strDosEntite.vszDosCodeDossier = strPrlvtSepaLoc.szCodeEntitePrlvt;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithCode(strPrlvtSepaLoc.strArg,
                strPrlvtSepaLoc.strDosEntite);
            ClassesDAO.RechEnregTables.bRechEnregTableDossierQuatreWithCode(strPrlvtSepaLoc.strArg,
                strPrlvtSepaLoc.strDoqEntite, strPrlvtSepaLoc.strDosEntite);

            if (1 != 0)
            {
                this.TesterAndAffecterRumToDossier(ref strPrlvtSepaLoc);
            }


            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaLoc.strArg.strTbaSql);
        }

        /// <summary>
        /// Walks the non-archived dossiers that have a mission with payment mode "P" under the
        /// current entity, in code order, and runs the PAYE pass and then the GESCAB pass on each.
        /// The GESCAB pass reloads strDcc, so it sees any RUM the PAYE pass just wrote. At the end
        /// it logs the number of assigned RUMs as a row under vszCodeApplicationErrFact.
        /// </summary>
        private void ParcourirDossiersForRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            Recordset rstRecordset = new Recordset();
            bool bTestLoop;
            string szRequeteSql, szProgression;
            // Starts above the threshold so that the first dossier is shown at once. After each
            // display it restarts at 1, so the display then refreshes on the 8th, 15th, 22nd
            // dossier and so on.
            int iCompteur = 10;

            //Générer les RUM pour les dossiers
            szRequeteSql = "Select dosCodeDossier From Dossiers As Dos01";
            // A null payment mode is compared as empty, so missions without one are excluded.
            szRequeteSql += Strings.Space(1) + "Where" + Strings.Space(1) + "IsNull(Dos01.dosArchive, 0) = 0";
            szRequeteSql += " And Dos01.dosNoEnreg In (Select misNoEnregDos From viewMissions03 ";
            szRequeteSql += " Where IsNull(miaModeReglement, '') = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL("P", false) + " And grpCodeEntite = ";
            szRequeteSql += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.szCodeEntitePrlvt, false) + ") Order By dosCodeDossier";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSql, strPrlvtSepaArg.strArg);
            if (rstRecordset.RecordCount > 0)
            {
                bTestLoop = false;
                szProgression = "";
                while (bTestLoop == false)
                {
                    if (rstRecordset.EOF == false)
                    {
                        strPrlvtSepaArg.szCodeDossierForRUM = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecordset, "dosCodeDossier");

                        iCompteur++;
                        if (iCompteur > 7)
                        {
                            this.ArgumentsDAO.AffCompteurInFrmMain01("Dossier " + strPrlvtSepaArg.szCodeDossierForRUM);
                            iCompteur = 1;
                        }

                        // Dossier records are loaded before the flags are cleared; each
                        // TesterAndAffecterRumToDossier call loads them again itself.
                        this.RechDatasForOneDossierRUMSepa(ref strPrlvtSepaArg);
                        this.SetBooleansForGenerRUMToFalse(ref strPrlvtSepaArg);

                        // PAYE runs first because the GESCAB filter depends on the flags this pass
                        // leaves behind.
                        strPrlvtSepaArg.szCodeInformationsBancairesForSepaForRUM = "PAYE";
                        this.TesterAndAffecterRumToDossier(ref strPrlvtSepaArg);
                        strPrlvtSepaArg.szCodeInformationsBancairesForSepaForRUM = "GESCAB";
                        this.TesterAndAffecterRumToDossier(ref strPrlvtSepaArg);

                        rstRecordset.MoveNext();
                    }
                    else
                    {
                        bTestLoop = true;
                    }
                }
            }
            rstRecordset.Close();

            //Messages
            if (strPrlvtSepaArg.lNbreRUMAffectesForRUM > 1)
            {
                // Plural above 1, a "none" sentence at 0, singular otherwise. For example, 3 gives
                // "3 RUM ont été affectés." and 1 gives "1 RUM a été affecté.".
                szProgression = Convert.ToString(strPrlvtSepaArg.lNbreRUMAffectesForRUM) + " RUM ont été affectés.";
            }
            else if (strPrlvtSepaArg.lNbreRUMAffectesForRUM == 0)
            {
                szProgression = "Aucun RUM n'a été affecté.";
            }
            else
            {
                szProgression = Convert.ToString(strPrlvtSepaArg.lNbreRUMAffectesForRUM) + " RUM a été affecté.";
            }
            // The summary goes into the same error rows as the failures, so the report shows it
            // alongside them.
            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szProgression);
        }

        /// <summary>
        /// Batch entry point. The caller must already have filled szCodeEntitePrlvt, strDosEntite,
        /// strDoqEntite and vszCodeApplicationErrFact, because this method reads them without
        /// loading them. It returns false only when the entity's RUM settings are incomplete; in
        /// that case no dossier is processed, and the connection is still closed.
        /// </summary>
        public bool bLancerGenerationAutomatiqueRUMSepaWithStruPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bRenv;

            bRenv = true;

            strPrlvtSepaArg.bOneDossierForRUM = false;
            strPrlvtSepaArg.lNbreRUMAffectesForRUM = 0;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            if ((bRenv == true) &&
                (this.bTesterDatasEntiteForRUMSepa(ref strPrlvtSepaArg) == false))
            {
                bRenv = false;
            }

            if (bRenv == true)
            {
                this.ArgumentsDAO.CacherControlesFrmMain01();
                string szTitleInFrmMain = "Affecter la référence unique de mandat (RUM) aux dossiers";
                this.ArgumentsDAO.SetTitleInFrmMain01(szTitleInFrmMain);

                // Clears the error rows for this application code before the loop writes new ones.
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strPrlvtSepaArg.strArg,
                    strPrlvtSepaArg.vszCodeApplicationErrFact);
                this.ParcourirDossiersForRUMSepa(ref strPrlvtSepaArg);

                BillingDAO.LibrariesBdd.TempJournal01 TempJournal01 = new BillingDAO.LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                // Runs after the loop, so the report holds every logged failure together with the
                // final count.
                TempJournal01.TransfertErrVersTjoAndAfficheReport(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact,
                    true, true);

            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);

            return bRenv;
        }


        /// <summary>
        /// For each of the two banks, sets the signature date to vDateForAffectSignatureSepa when
        /// the mandate has a RUM but no signature date yet, and counts every date written. One
        /// dossier can therefore add 0, 1 or 2 to the count. Each update is keyed by the
        /// DossierCompteClient record number.
        /// </summary>
        private void TraiterOneDossierForDateSignatureRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szRequeteSql;

            //Pour 'Le titulaire du compte'
            if ((ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strDcc.vDccDateSignatureSEPAPaye) == true) &&
                (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAPaye) != ""))
            {
                // Only missing dates are filled: an existing date is never replaced, and a mandate
                // without a RUM gets no date.
                szRequeteSql = "Update DossierCompteClient Set dccDateSignatureSEPAPaye = ";
                szRequeteSql += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPrlvtSepaArg.vDateForAffectSignatureSepa, false);
                szRequeteSql += " Where dccNoEnreg = ";
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strDcc.vlDccNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strPrlvtSepaArg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM = strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM + 1;
            }
            //Pour 'La gestion du cabinet'
            if ((ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strDcc.vDccDateSignatureSEPAGesCab) == true) &&
                (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDcc.vszDccNumeroMandatSEPAGesCab) != ""))
            {
                szRequeteSql = "Update DossierCompteClient Set dccDateSignatureSEPAGesCab = ";
                szRequeteSql += ClassesDAO.Library.szRenvDateSQLSqlSrvr(strPrlvtSepaArg.vDateForAffectSignatureSepa, false);
                szRequeteSql += " Where dccNoEnreg = ";
                szRequeteSql += ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strDcc.vlDccNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql, strPrlvtSepaArg.strArg.strTbaSql,
                    EnumAffDialogException.No, EnumEndPrgException.No, ConstantsTypes.EnumQUOTED_IDENTIFIER.No);
                strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM = strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM + 1;
            }
        }

        /// <summary>
        /// Walks all non-archived dossiers in code order, with no entity or payment-mode filter. It
        /// fills missing signature dates on dossiers that have a DossierCompteClient row for the
        /// current entity, and treats a zero record number after the lookup as no row. It logs the
        /// total at the end.
        /// </summary>
        private void ParcourirDossiersForDateSignatureRUMSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            Recordset rstRecordset = new Recordset();
            bool bTestLoop;
            string szRequeteSql, szProgression;
            // Same progress counter as the RUM loop: the display refreshes on the 1st, 8th, 15th
            // dossier and so on.
            int iCompteur = 10;
            
            szRequeteSql = "Select Dos01.dosCodeDossier From Dossiers As Dos01";
            szRequeteSql += Strings.Space(1) + "Where" + Strings.Space(1) + "IsNull(Dos01.dosArchive, 0) = 0";
            szRequeteSql += " Order By Dos01.dosCodeDossier";
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstRecordset, szRequeteSql, strPrlvtSepaArg.strArg);
            if (rstRecordset.RecordCount > 0)
            {
                bTestLoop = false;
                szProgression = "";
                while (bTestLoop == false)
                {
                    if (rstRecordset.EOF == false)
                    {
                        strPrlvtSepaArg.szCodeDossierForRUM = ClassesDAO.LibraryBdd.vszNullValueDbADODB(rstRecordset, "dosCodeDossier");

                        iCompteur++;
                        if (iCompteur > 7)
                        {
                            this.ArgumentsDAO.AffCompteurInFrmMain01("Dossier " + strPrlvtSepaArg.szCodeDossierForRUM);
                            iCompteur = 1;
                        }

                        this.RechDatasForOneDossierRUMSepa(ref strPrlvtSepaArg);
                        this.RechDatasOnDccForOneDossierRUMSepa(ref strPrlvtSepaArg);
                        if (ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strDcc.vlDccNoEnreg) != 0)
                        {
                            this.TraiterOneDossierForDateSignatureRUMSepa(ref strPrlvtSepaArg);
                        }

                        rstRecordset.MoveNext();
                    }
                    else
                    {
                        bTestLoop = true;
                    }
                }
            }
            rstRecordset.Close();

            //Messages
            if (strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM > 1)
            {
                // For example, 2 gives "2 dates de signature de mandat SEPA ont été affectées.",
                // while 1 falls to the singular wording below.
                szProgression = Convert.ToString(strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM);
                szProgression += " dates de signature de mandat SEPA ont été affectées.";
            }
            else if (strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM == 0)
            {
                szProgression = "Aucune date de signature de mandat SEPA n'a été affectée.";
            }
            else
            {
                szProgression = Convert.ToString(strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM);
                szProgression += " date de signature de mandat SEPA a été affectée.";
            }
            ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, 
                strPrlvtSepaArg.vszCodeApplicationErrFact, szProgression);
        }

        /// <summary>
        /// Signature-date entry point. The caller must have set vDateForAffectSignatureSepa,
        /// strDosEntite and vszCodeApplicationErrFact beforehand. The method always returns true.
        /// The count is reset here, so repeated calls report only their own updates.
        /// </summary>
        public bool bLancerAffectationAutomatiqueDateSignatureRUMSepaWithStruPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bRenv;

            bRenv = true;

            strPrlvtSepaArg.lNbreDatesSignatureRUMAffectesForRUM = 0;

            //Connexion à la base de données
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg, 3, EnumBaseOpened.BaseGI,
                EnumAffDialogException.No, EnumEndPrgException.No);

            if (1 != 0)
            {
                this.ArgumentsDAO.CacherControlesFrmMain01();
                string szTitleInFrmMain = "Affecter une date de signature aux mandats SEPA";
                this.ArgumentsDAO.SetTitleInFrmMain01(szTitleInFrmMain);

                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strPrlvtSepaArg.strArg,
                    strPrlvtSepaArg.vszCodeApplicationErrFact);
                this.ParcourirDossiersForDateSignatureRUMSepa(ref strPrlvtSepaArg);

                BillingDAO.LibrariesBdd.TempJournal01 TempJournal01 = new BillingDAO.LibrariesBdd.TempJournal01(ArgumentsDAO, ClassesDAO);
                TempJournal01.TransfertErrVersTjoAndAfficheReport(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact,
                    true, true);

            }

            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);

            return bRenv;
        }
    }
}
