/*
 * Checks every row of the due-date grid against earlier SEPA direct debits stored in the database,
 * records the problems it finds and fills in the first-sending, sequence-type and amendment fields
 * of each row. LancerRenseignerAmendementSepa opens the database, copies each grid row into
 * strOneLinePrlvtSepa and calls the private checks in a fixed order, then applies two grid-wide
 * checks and a BIC warning. The history lookups share one query builder, which joins the
 * supra-header, header, line and file tables and filters on the entity's file number and BIC,
 * sorted with the most recent transfer number first. When a lookup finds rows, the first one is
 * loaded into strPsa, strPse and strPsl, and the error-message builders read from them. Each
 * change to a row is saved by calling SetNewValuesToOldValuesOnStruOneLinePrlvtSepa and then
 * TransfertStruOneLinePrlvtSepaOnOneLineDataGrid with lNoEnregLigne. That index must point at the
 * row being processed.
 */
using System;
using CalneLia.BillingCore.Database;
using BillingDAO.ConstantsTypes;
using BillingDAO.LibrariesBdd;
using BillingDAO.Libraries;
using ADODB;
using CalneLia.BillingCore.ConstantsTypes.Enums;
using static System.Windows.Forms.LinkLabel;
using BillingDAO.ConstantsTypes.Enums;
using Microsoft.VisualBasic;

namespace BillingDAO.PrelvtSEPA
{
    public class PrelvtSEPA07
    {
        #region Declaration of private property
        /// <summary>
        /// In this class's methods it only shows the per-row progress text and hides the main
        /// window once the loop ends. It is also passed to the helper constructors.
        /// </summary>
        private ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Every query, error record and grid write-back in this class goes through this object:
        /// its libraries, its database helpers and the other PrelvtSEPA classes.
        /// </summary>
        private ClassesDAO ClassesDAO { get; set; }
        private RazStructTables RazStructTables { get; set; }
        private RenvQrySelectCtrl01 RenvQrySelectCtrl01 { get; set; }
        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private DataGridView01 DataGridView01 { get; set; }
        #endregion

        #region constructor
        public PrelvtSEPA07(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;
            // The four helpers below are built from the same two arguments this instance receives.
            RazStructTables = new RazStructTables();
            RenvQrySelectCtrl01 = new RenvQrySelectCtrl01(myArgumentsDAO, myClassesDAO);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            DataGridView01 = new DataGridView01(myArgumentsDAO, myClassesDAO);
        }
        #endregion

        #region methodes private 

        #region gestion string

        /// <summary>
        /// Rajouter des descriptions d'amendements dans la fiche
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        /// <param name="szMessArg"></param>
        private void AddInfoOnDescrAmendements(ref StruPrlvtSepa strPrlvtSepaArg,
                                                string szMessArg)
        {
            // The amendment description field is passed by ref so the library can add szMessArg to
            // it. Several amendment checks on one row call this, so more than one reason can end
            // up in vszDescrAmendements.
            ClassesDAO.Library.AjoutCRLFAndStringFrm(ref strPrlvtSepaArg.strOneLinePrlvtSepa.vszDescrAmendements, szMessArg);
        }

        /// <summary>
        /// RenvQryOrderForRechInPsePsl
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        /// <returns></returns>
        private string szRenvQryOrderByForRechInPsePsl(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szQryArg = "";

            // Descending transfer number puts the most recent direct debit first. Callers load the
            // first record into strPsa/strPse/strPsl, so any earlier history rows for the same
            // filters are ignored.
            szQryArg += " Order By Psa01.psaNoVirement DESC";
            return szQryArg;
        } //Fin private string szRenvQryOrderByForRechInPsePsl(ref StruPrlvtSepa strPrlvtSepaArg)

        /// <summary>
        /// RenvDebQryRechInPsePsl
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        /// <param name="bWithCodeDossierCustomerArg"></param>
        /// <param name="bWithRumArg"></param>
        /// <param name="countArg"></param>
        /// <param name="fieldCountArg"></param>
        /// <returns></returns>
        private string szRenvDebQryForRechInPsePsl(ref StruPrlvtSepa strPrlvtSepaArg,
                                                    bool bWithCodeDossierCustomerArg,
                                                    bool bWithRumArg,
                                                    bool countArg,
                                                    string fieldCountArg)
        {
            string szQryArg = "";

            // In count mode the query returns one column named fieldCountArg for
            // bRechCountEnregInTable. Otherwise it returns every column of the three SEPA tables,
            // so a single row can fill strPsa, strPse and strPsl.
            szQryArg = "Select ";
            if (countArg == true)
            {
                szQryArg += "Count(*) As " + fieldCountArg;
            }
            else
            {
                szQryArg += "Pse01.*, Psl01.*, Psa01.*";
            }

            //Tables jointes
            szQryArg += " From PrlvtSepaSupraEntete As Psa01 ";
            // The inner joins keep only a supra-header, header and line chain whose line points to
            // an existing file. A header with no lines gives no row at all.
            szQryArg += "Inner Join PrlvtSepaEntete As Pse01 On (Pse01.pseNoEnregPsa = Psa01.psaNoEnreg) ";
            szQryArg += "Inner Join PrlvtSepaLigne As Psl01 On (Psl01.pslNoEnregPse = Pse01.pseNoEnreg) ";
            // Dos01 contributes no columns. It is joined so that the customer file code can be
            // filtered on.
            szQryArg += "Inner Join Dossiers As Dos01 On (Psl01.pslNoEnregDos = Dos01.dosNoEnreg) ";


            // These two conditions are applied in every mode. History is always scoped to the
            // entity's file number and to the entity BIC taken from strUnEltLignePrelev2.
            szQryArg += " Where Psa01.psaNoEnregDos = ";
            szQryArg += ClassesDAO.Library.szRenvNbreSQLInteger(strPrlvtSepaArg.strDosEntite.vlDosNoEnreg, false);
            szQryArg += " And Psa01.psaCodeBicEntite = ";
            szQryArg += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strUnEltLignePrelev2.szCodeBIC, false);

            // With this flag the search narrows to one customer file. For example, with both flags
            // true the Where clause becomes "psaNoEnregDos = <n> And psaCodeBicEntite = <bic> And
            // dosCodeDossier = <code> And pslMndtId = <rum>".
            if (bWithCodeDossierCustomerArg == true)
            {
                szQryArg += " And Dos01.dosCodeDossier = ";
                szQryArg += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier, false);
            }

            // The RUM filter compares the stored mandate id with the row's current mandate number.
            // If an earlier step has emptied the RUM, it compares against whatever szRenvChaineSQL
            // makes of null.
            if (bWithRumArg == true)
            {
                szQryArg += " And Psl01.pslMndtId = ";
                szQryArg += ClassesDAO.Library.szRenvChaineSQL(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA, false);
            }

            // The text ends right after the last condition, with no trailing space. Anything
            // appended must start with a space, as the sequence-type filters and the Order By do.
            return szQryArg;

        } //Fin private string szRenvDebQryForRechInPsePsl()

        /// <summary>
        /// RenvEnteteMessErrPrlvtSepa
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        /// <returns></returns>
        private string szRenvEnteteMessErrPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            String szMessEnteteLigneErrorArg;

            // The header identifies the grid row in every logged message, e.g. "No de ligne 4.
            // Dossier X (C1). Numéro de pièce : P. Date d'échéance : d. RUM : R." A null line
            // number prints as 0 and null texts print as empty.
            szMessEnteteLigneErrorArg = "";
            szMessEnteteLigneErrorArg += "No de ligne " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne)) + ".";

            szMessEnteteLigneErrorArg += Strings.Space(1);
            szMessEnteteLigneErrorArg += "Dossier " + ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNomDossier);
            szMessEnteteLigneErrorArg += " (" + ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier) + ").";

            szMessEnteteLigneErrorArg += Strings.Space(1);
            szMessEnteteLigneErrorArg += "Numéro de pièce : " + ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroPiece) + ".";

            szMessEnteteLigneErrorArg += Strings.Space(1);
            szMessEnteteLigneErrorArg += "Date d\'échéance : " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) + ".";

            szMessEnteteLigneErrorArg += Strings.Space(1);
            szMessEnteteLigneErrorArg += "RUM : " + ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA) + ".";
            // The trailing line break means text appended by the callers starts on a new line.
            szMessEnteteLigneErrorArg += Strings.Space(1) + "\r\n";
            return szMessEnteteLigneErrorArg;
        }

        /// <summary>
        /// RenvDescrPslPseMessErrPrlvtSepa
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        /// <param name="bWithRUMArg"></param>
        /// <returns></returns>
        private string szRenvDescrPslPseMessErrPrlvtSepa(ref StruPrlvtSepa strPrlvtSepaArg,
                                                        bool bWithRUMArg)
        {
            String szDescrPslPseMessErrArg;

            // This describes the earlier due date that caused the message. It reads strPsa and
            // strPsl, so the caller must load them first, or the text describes whatever an
            // earlier step left there.
            szDescrPslPseMessErrArg = "Echéance précédente. Date de prélèvement : ";
            szDescrPslPseMessErrArg += ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaArg.strPsa.vPsaDateHeureGeneration);
            szDescrPslPseMessErrArg += ".";
            szDescrPslPseMessErrArg += Strings.Space(1);

            szDescrPslPseMessErrArg += "Numéro de prélèvement : ";
            szDescrPslPseMessErrArg += Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strPsa.vlPsaNoVirement));
            szDescrPslPseMessErrArg += ".";
            szDescrPslPseMessErrArg += Strings.Space(1);

            szDescrPslPseMessErrArg += "Numéro de pièce : " + ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPsl.vszPslNumeroPiece);
            szDescrPslPseMessErrArg += ".";
            szDescrPslPseMessErrArg += Strings.Space(1);

            szDescrPslPseMessErrArg += "Date d\'échéance : " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaArg.strPsl.vPslReqdColltnDt);
            szDescrPslPseMessErrArg += ".";
            szDescrPslPseMessErrArg += Strings.Space(1);

            // The RUM and the closing line break are added only on request. Every call in this
            // class passes false, so the text ends with a space and no line break.
            if (bWithRUMArg == true)
            {
                szDescrPslPseMessErrArg += "RUM : " + ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPsl.vszPslMndtId);
                szDescrPslPseMessErrArg += ".";
                szDescrPslPseMessErrArg += Strings.Space(1) + "\r\n";
            }

            return szDescrPslPseMessErrArg;

        }
        #endregion

        #region divers

        /// <summary>
        /// TraiterCasMandatPonctuel
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void TraiterCasMandatPonctuel(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            String szQryArg;
            String szMessEnteteLigneErrorArg;
            Recordset rstPsaPse = new Recordset();
            // The search covers this customer file and this RUM (both flags true), in row mode
            // (count false), so no count alias is needed.
            szQryArg = szRenvDebQryForRechInPsePsl(ref strPrlvtSepaArg,
                                                true,
                                                true,
                                                false,
                                                null);
            // OOFF is the SEPA one-off sequence code. Only earlier lines sent as one-off with the
            // same RUM match.
            szQryArg += " And Psl01.pslTypeSequenceSepa = ";
            szQryArg += ClassesDAO.Library.szRenvChaineSQL("OOFF", false);
            szQryArg += szRenvQryOrderByForRechInPsePsl(ref strPrlvtSepaArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstPsaPse, szQryArg, strPrlvtSepaArg.strArg);

            // Any earlier one-off use of the RUM is an error. The most recent one is loaded so the
            // message can describe it.
            if (rstPsaPse.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaSupraEntete(rstPsaPse, ref strPrlvtSepaArg.strPsa);
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(rstPsaPse, ref strPrlvtSepaArg.strPse);
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaLigne(rstPsaPse, ref strPrlvtSepaArg.strPsl);

                szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);

                szMessEnteteLigneErrorArg += "Le RUM de l\'échéance a déjà été utilisé par une ";
                szMessEnteteLigneErrorArg += "échéance précédente avec une séquence de type ponctuel. Il faudra changer ";
                szMessEnteteLigneErrorArg += "le RUM de l\'échéance avant de produire le fichier de prélèvement.\r\n";

                szMessEnteteLigneErrorArg += szRenvDescrPslPseMessErrPrlvtSepa(ref strPrlvtSepaArg, false);
                // The row itself is not changed here. The problem is only written to the error
                // store under the application's error code.
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);
            }
            // The recordset is closed whether or not a record was found.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstPsaPse);
        } //Fin private void TraiterCasMandatPonctuel(ref StruPrlvtSepa strPrlvtSepaArg)


        /// <summary>
        /// TraiterCasMandatSequenceFinale
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void TraiterCasMandatSequenceFinale(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            String szQryArg;
            String szMessEnteteLigneErrorArg;
            Recordset rstPsaPse = new Recordset();
            szQryArg = szRenvDebQryForRechInPsePsl(ref strPrlvtSepaArg,
                                                true,
                                                true,
                                                false,
                                                null);
            szQryArg += " And Psl01.pslTypeSequenceSepa = ";
            // FNAL is the SEPA final sequence code. A match means the RUM was already closed by a
            // final collection.
            szQryArg += ClassesDAO.Library.szRenvChaineSQL("FNAL", false);
            szQryArg += szRenvQryOrderByForRechInPsePsl(ref strPrlvtSepaArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstPsaPse, szQryArg, strPrlvtSepaArg.strArg);

            // Unlike the one-off case, the message does not ask for a new RUM. It only states that
            // a final sequence was already used.
            if (rstPsaPse.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaSupraEntete(rstPsaPse, ref strPrlvtSepaArg.strPsa);
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(rstPsaPse, ref strPrlvtSepaArg.strPse);
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaLigne(rstPsaPse, ref strPrlvtSepaArg.strPsl);

                szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);

                szMessEnteteLigneErrorArg += "Le RUM de l\'échéance a déjà été utilisé par une ";
                szMessEnteteLigneErrorArg += "échéance précédente avec une séquence de type final.\r\n";

                szMessEnteteLigneErrorArg += szRenvDescrPslPseMessErrPrlvtSepa(ref strPrlvtSepaArg, false);
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstPsaPse);
        }

        /// <summary>
        /// SetFirstSendingForCustomer
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void SetFirstSendingForCustomer(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // A row whose new sequence type is "Ponctuel" is never marked as a first sending here.
            if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew) != "Ponctuel")
            {
                string szQryArg;
                Recordset rstPsaPse = new Recordset();

                // The search covers the customer file but not the RUM, so any earlier direct debit
                // for this file at this entity and BIC counts as history.
                szQryArg = szRenvDebQryForRechInPsePsl(ref strPrlvtSepaArg,
                                                    true,
                                                    false,
                                                    false,
                                                    null);
                szQryArg += szRenvQryOrderByForRechInPsePsl(ref strPrlvtSepaArg);
                ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstPsaPse, szQryArg, strPrlvtSepaArg.strArg);

                // With no history, the row becomes the first sending both for the customer and for
                // the mandate, and its sequence type is set to "Premier (Initial)".
                if (rstPsaPse.RecordCount == 0)
                {
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForCustomer = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForMandat = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew = "Premier (Initial)";
                    // This is the write-back pair used throughout the class: the struct's values
                    // are updated first, then the row at lNoEnregLigne in the grid is overwritten.
                    ClassesDAO.PrelvtSEPA02.SetNewValuesToOldValuesOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg.strOneLinePrlvtSepa);
                    ClassesDAO.PrelvtSEPA02.TransfertStruOneLinePrlvtSepaOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne);

                }
                ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstPsaPse);
            }
        }

        /// <summary>
        /// SetFirstSendingForEntite
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void SetFirstSendingForEntite(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szQryArg;

            // This alias names the count column in the query and tells bRechCountEnregInTable
            // which field to read.
            string szFieldCountArg = "NbrePsaPsePsl001";
            string szNNECarSepaDoc;
            string szMessArg;

            int iNbreEnregArg = 0;

            // The count covers only the entity file number and BIC, with no file or RUM filter. No
            // Order By is appended, because the query is an aggregate.
            szQryArg = szRenvDebQryForRechInPsePsl(ref strPrlvtSepaArg,
                                                false,
                                                false,
                                                true,
                                                szFieldCountArg);

            // A false result marks the row as the entity's first sending. The flag set here
            // reaches the grid only when this branch or a later step for the same row writes the
            // row back.
            if (ClassesDAO.RechEnregTables.bRechCountEnregInTable(strPrlvtSepaArg.strArg, szQryArg, szFieldCountArg, ref iNbreEnregArg) == false)
            {
                strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForEntite = ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                // The NNE comparison runs only when strUnEltLignePrelev2 carries a non-empty NNE.
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strUnEltLignePrelev2.szNumeroNationalEmetteur)) != 0)
                {

                    // Strings.Mid is 1-based, so this keeps the creditor identifier from its
                    // eighth character to the end. For a 13-character identifier that is the last
                    // six characters, which the message below treats as the NNE held in the ICS.
                    szNNECarSepaDoc = Strings.Mid(strPrlvtSepaArg.strDoqEntite.vszDoqIdentifiantCreancierSEPA, 8);

                    // Both sides go through szNullVide, so a null identifier compares as an empty
                    // string.
                    if (ClassesDAO.CopyLibrary.szNullVide(szNNECarSepaDoc) != ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strUnEltLignePrelev2.szNumeroNationalEmetteur))
                    {
                        // On a mismatch, the NNE is recorded as the old creditor identifier, with
                        // the "SEPA" scheme name. Both the general amendment flag and the
                        // private-id amendment flag are set before the row is saved.
                        strPrlvtSepaArg.strOneLinePrlvtSepa.vszIdentifiantCreancierSepaEntiteOld = strPrlvtSepaArg.strUnEltLignePrelev2.szNumeroNationalEmetteur;
                        strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntIndPrvtId = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        strPrlvtSepaArg.strOneLinePrlvtSepa.vszICSEntiteOldSchmeNmPrtry = "SEPA";
                        strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                        szMessArg = "Premier envoi pour l\'entité. le NNE est différent du NNE contenu dans l\'ICS.";
                        AddInfoOnDescrAmendements(ref strPrlvtSepaArg, szMessArg);
                        ClassesDAO.PrelvtSEPA02.SetNewValuesToOldValuesOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg.strOneLinePrlvtSepa);
                        ClassesDAO.PrelvtSEPA02.TransfertStruOneLinePrlvtSepaOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne);
                    }
                }
            }

        }

        /// <summary>
        /// SetMandatToSequenceFirst
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void SetMandatToSequenceFirst(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szQryArg;
            Recordset rstPsaPse = new Recordset();
            // The search covers this file and this RUM. No earlier line means this is the
            // mandate's first use for this entity and BIC.
            szQryArg = szRenvDebQryForRechInPsePsl(ref strPrlvtSepaArg,
                                                true,
                                                true,
                                                false,
                                                null);
            szQryArg += szRenvQryOrderByForRechInPsePsl(ref strPrlvtSepaArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstPsaPse, szQryArg, strPrlvtSepaArg.strArg);

            if (rstPsaPse.RecordCount == 0)
            {
                // Only the mandate flag changes. The sequence type is left as it is, and a later
                // step may still set or override it.
                strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForMandat = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                ClassesDAO.PrelvtSEPA02.SetNewValuesToOldValuesOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg.strOneLinePrlvtSepa);
                ClassesDAO.PrelvtSEPA02.TransfertStruOneLinePrlvtSepaOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne);
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstPsaPse);
        }

        /// <summary>
        /// TraiterCasMandatInactif36mois
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void TraiterCasMandatInactif36mois(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            String szQryArg;
            String szMessEnteteLigneErrorArg;
            Recordset rstPsaPse = new Recordset();
            // This flag records whether either test failed, so the RUM and signature date are
            // cleared only once, after the recordset is closed.
            bool bDateErrorArg = false;

            szQryArg = szRenvDebQryForRechInPsePsl(ref strPrlvtSepaArg,
                                                true,
                                                true,
                                                false,
                                                null);
            szQryArg += szRenvQryOrderByForRechInPsePsl(ref strPrlvtSepaArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstPsaPse, szQryArg, strPrlvtSepaArg.strArg);

            // When the RUM has history, inactivity is measured from the most recent earlier
            // collection date to the new due date.
            if (rstPsaPse.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaSupraEntete(rstPsaPse, ref strPrlvtSepaArg.strPsa);
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(rstPsaPse, ref strPrlvtSepaArg.strPse);
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaLigne(rstPsaPse, ref strPrlvtSepaArg.strPsl);

                // The test is skipped if either date is null. The limit of 1080 days is 36 months
                // of 30 days, as the message says. A gap of 1079 days passes and one of 1080 or
                // more is logged.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strPsl.vPslReqdColltnDt) == false
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) == false
                    && ClassesDAO.Library.DateDiff(EnumIntervalDate.Days, strPrlvtSepaArg.strPsl.vPslReqdColltnDt, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) >= 1080)
                {
                    szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);

                    szMessEnteteLigneErrorArg += "Le RUM de l\'échéance a une période d\'inactivité qui ";
                    szMessEnteteLigneErrorArg += "dépasse 36 mois (base de 30 jours par mois).\r\n";
                    szMessEnteteLigneErrorArg += szRenvDescrPslPseMessErrPrlvtSepa(ref strPrlvtSepaArg, false);
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);
                    bDateErrorArg = true;

                }


            }
            else
            {
                // When the RUM has no history, the signature date takes the place of the last
                // collection date, with the same 1080-day limit.
                if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA) == false
                    && ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) == false
                    && ClassesDAO.Library.DateDiff(EnumIntervalDate.Days, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) >= 1080)
                {

                    szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);
                    szMessEnteteLigneErrorArg += "Première utilisation du mandat SEPA. L\'écart entre ";
                    szMessEnteteLigneErrorArg += "la date de signature -";
                    szMessEnteteLigneErrorArg += ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA);
                    szMessEnteteLigneErrorArg += "- du mandat SEPA et la date d\'échéance ";

                    szMessEnteteLigneErrorArg += "dépasse 36 mois (base de 30 jours par mois).";
                    // This message has no earlier-due-date description, because no history row
                    // exists in this branch.
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);
                    bDateErrorArg = true;
                }
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstPsaPse);

            // After either error, the signature date and RUM are cleared and saved to the grid.
            // Later steps for this row then see an empty RUM and no date. For example,
            // TraiterCasDateSignatureMandat skips its test, and TesterPresenceRumAndDateSignature
            // has already run.
            if (bDateErrorArg == true)
            {
                strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA = null;
                strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA = null;
                ClassesDAO.PrelvtSEPA02.SetNewValuesToOldValuesOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg.strOneLinePrlvtSepa);
                ClassesDAO.PrelvtSEPA02.TransfertStruOneLinePrlvtSepaOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne);
            }

        } //Fin private void TraiterCasMandatInactif36mois(ref StruPrlvtSepa strPrlvtSepaArg)


        /// <summary>
        /// TraiterCasDateSignatureMandat
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void TraiterCasDateSignatureMandat(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            String szMessEnteteLigneErrorArg;
            // The row is flagged when the day count from signature date to due date is negative,
            // which the message reports as a signature later than the due date. Null dates skip
            // the test.
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA) == false
                && ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) == false
                && ClassesDAO.Library.DateDiff(EnumIntervalDate.Days, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) < 0)
            {
                szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);
                szMessEnteteLigneErrorArg += "La date de signature -";
                szMessEnteteLigneErrorArg += ClassesDAO.Library.szRenvoieDatePourExportCoala(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA);
                szMessEnteteLigneErrorArg += "- du mandat SEPA est supérieure à la date d\'échéance.";

                // This check only logs. The row is neither changed nor saved.
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);
            }
        } //Fin private void TraiterCasDateSignatureMandat(ref StruPrlvtSepa strPrlvtSepaArg)

        /// <summary>
        /// RechAmendementsSepa
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void RechAmendementsSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szNameEntiteSepaCurrentArg;
            string szMessArg;
            string szQryArg;
            Recordset rstPsaPse = new Recordset();

            // The search covers the customer file without the RUM, so a change of RUM can still be
            // detected against the most recent earlier line for this file.
            szQryArg = szRenvDebQryForRechInPsePsl(ref strPrlvtSepaArg,
                                                true,
                                                false,
                                                false,
                                                null);
            szQryArg += szRenvQryOrderByForRechInPsePsl(ref strPrlvtSepaArg);
            ClassesDAO.LibraryBdd.OpenRecordSetADODB(rstPsaPse, szQryArg, strPrlvtSepaArg.strArg);

            if (rstPsaPse.RecordCount > 0)
            {
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaSupraEntete(rstPsaPse, ref strPrlvtSepaArg.strPsa);
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaEntete(rstPsaPse, ref strPrlvtSepaArg.strPse);
                ClassesDAO.RensStructTables.RensStruTablePrlvtSepaLigne(rstPsaPse, ref strPrlvtSepaArg.strPsl);

                // A RUM that differs from the most recent stored one is an amendment, and the
                // stored id is kept as the original mandate id. Null and empty compare equal.
                if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPsl.vszPslMndtId) != ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA))
                {
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszOrgnlMndtId = strPrlvtSepaArg.strPsl.vszPslMndtId;
                    szMessArg = "Changement du numéro de mandat SEPA.";
                    AddInfoOnDescrAmendements(ref strPrlvtSepaArg, szMessArg);
                }
                // The current entity name is built by PrelvtSEPA04 and compared with the name
                // stored on the earlier line.
                szNameEntiteSepaCurrentArg = ClassesDAO.PrelvtSEPA04.szRenvNomEntiteSepaXml(ref strPrlvtSepaArg);
                if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPsl.vszPslNameEntite) != ClassesDAO.CopyLibrary.szNullVide(szNameEntiteSepaCurrentArg))
                {
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszNameEntiteOld = strPrlvtSepaArg.strPsl.vszPslNameEntite;
                    szMessArg = "Changement de la raison sociale de l\'entité.";
                    AddInfoOnDescrAmendements(ref strPrlvtSepaArg, szMessArg);
                }
                // This compares the full creditor identifier. SetFirstSendingForEntite compares
                // only its tail against the NNE.
                if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPsl.vszPslIdentifiantCreancierSepaEntite) != ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strDoqEntite.vszDoqIdentifiantCreancierSEPA))
                {
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszIdentifiantCreancierSepaEntiteOld = strPrlvtSepaArg.strPsl.vszPslIdentifiantCreancierSepaEntite;
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszICSEntiteOldSchmeNmPrtry = "SEPA";
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntIndPrvtId = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    szMessArg = "Changement de l\'ICS de l\'entité.";
                    AddInfoOnDescrAmendements(ref strPrlvtSepaArg, szMessArg);
                }

                // The unformatted IBAN is compared, so a difference in layout alone does not count
                // as an IBAN change.
                if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossier) != ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszIBANNonFormate))
                {
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszIbanNonFormateDossierOld = strPrlvtSepaArg.strPsl.vszPslIbanNonFormateDossier;
                    szMessArg = "Changement de l\'IBAN du client.";
                    AddInfoOnDescrAmendements(ref strPrlvtSepaArg, szMessArg);
                }

                // A BIC change counts only when both the stored BIC and the current BIC are
                // non-empty and differ. A missing BIC on either side is ignored here and is warned
                // about later in the main loop.
                if ((ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPsl.vszPslCodeBicDossier) != "")
                    && (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeBIC) != "")
                    && (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strPsl.vszPslCodeBicDossier) != ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeBIC)))
                {
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viAmdmntInd = ClassesDAO.Library.iRenvIntegerWithBoolean(true);
                    // The code SMNDA is written for the BIC change, and the sequence type goes
                    // back to "Premier (Initial)". The main loop may still downgrade that type to
                    // "Suivant (Récurrent)".
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszChgtCodeBICDossier = "SMNDA";
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew = "Premier (Initial)";
                    szMessArg = "Changement du code BIC.";
                    AddInfoOnDescrAmendements(ref strPrlvtSepaArg, szMessArg);
                }
                // The row is saved whenever history exists, even when no comparison found a
                // change. Amendment flags are only ever set to true here, never reset.
                ClassesDAO.PrelvtSEPA02.SetNewValuesToOldValuesOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg.strOneLinePrlvtSepa);
                ClassesDAO.PrelvtSEPA02.TransfertStruOneLinePrlvtSepaOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne);
            }
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(rstPsaPse);
        }

        /// <summary>
        /// bRechIfAnotherEcheanceWithSameRumAfterCurrentEcheanceInGrid
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        /// <returns></returns>
        private bool bRechIfAnotherEcheanceWithSameRumAfterCurrentEcheanceInGrid(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            // Looks for another grid row with the same client file code and the same RUM that
            // falls due earlier, or on the same due date with a lower line number. The current row is skipped
            // by comparing line numbers, so two rows with equal line numbers never match each
            // other. Null line numbers count as 0, and null codes or RUMs count as empty.
            bool bResultDataGridArg;
            // A separate struct receives each scanned row, so the row being processed in
            // strPrlvtSepaArg.strOneLinePrlvtSepa is not overwritten by the scan.
            StruOneLinePrlvtSepa strOneLinePrlvtSepaArg = new StruOneLinePrlvtSepa();
            bResultDataGridArg = false;

            // Every grid row is scanned, before and after the current index. The loop does not
            // stop at the first match.
            for (int j = 0; j <= strPrlvtSepaArg.grdDataGridEcheances.Rows.Count - 1; j++)
            {
                ClassesDAO.PrelvtSEPA02.TransfertOneLineOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg, ref strOneLinePrlvtSepaArg, j);


                if ((ClassesDAO.CopyLibrary.lNullZero(strOneLinePrlvtSepaArg.vlNoLigne) != ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne))
                    && (ClassesDAO.CopyLibrary.szNullVide(strOneLinePrlvtSepaArg.vszCodeDossier) == ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier))
                    && (ClassesDAO.CopyLibrary.szNullVide(strOneLinePrlvtSepaArg.vszNumeroMandatSEPA) == ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA)))
                {
                    // The match goes by due date first, then by line number for equal due dates,
                    // so exactly one row per mandate is left unmatched.
                    if ((ClassesDAO.CopyLibrary.iCompDateNull(strOneLinePrlvtSepaArg.vDateEcheanceNew, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) > 0)
                        || ((ClassesDAO.CopyLibrary.iCompDateNull(strOneLinePrlvtSepaArg.vDateEcheanceNew, strPrlvtSepaArg.strOneLinePrlvtSepa.vDateEcheanceNew) == 0)
                            && (ClassesDAO.CopyLibrary.lNullZero(strOneLinePrlvtSepaArg.vlNoLigne) < ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne))))
                    {
                        bResultDataGridArg = true;
                    }
                }
            }
            return bResultDataGridArg;
        } //Fin private bool bRechIfAnotherEcheanceWithSameRumAfterCurrentEcheanceInGrid(ref StruPrlvtSepa strPrlvtSepaArg)

        /// <summary>
        /// bRechIfAnotherEcheanceWithMandatPonctuelInGrid
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        /// <returns></returns>
        private bool bRechIfAnotherEcheanceWithMandatPonctuelInGrid(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            bool bResultDataGridArg;
            // The scanned row goes into its own struct, as in the previous search, so the current
            // row stays intact.
            StruOneLinePrlvtSepa strOneLinePrlvtSepaArg = new StruOneLinePrlvtSepa();
            bResultDataGridArg = false;

            for (int j = 0; j <= strPrlvtSepaArg.grdDataGridEcheances.Rows.Count - 1; j++)
            {
                ClassesDAO.PrelvtSEPA02.TransfertOneLineOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg, ref strOneLinePrlvtSepaArg, j);


                // Any other row with the same file code and RUM matches, whatever its date or
                // sequence type. The caller checks only that the current row is one-off. Two rows
                // with null or empty RUMs in the same file also match.
                if ((ClassesDAO.CopyLibrary.lNullZero(strOneLinePrlvtSepaArg.vlNoLigne) != ClassesDAO.CopyLibrary.lNullZero(strPrlvtSepaArg.strOneLinePrlvtSepa.vlNoLigne))
                    && (ClassesDAO.CopyLibrary.szNullVide(strOneLinePrlvtSepaArg.vszCodeDossier) == ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeDossier))
                    && (ClassesDAO.CopyLibrary.szNullVide(strOneLinePrlvtSepaArg.vszNumeroMandatSEPA) == ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA)))
                {
                    // One match is enough for the result. The remaining rows are still read.
                    bResultDataGridArg = true;
                }
            }
            return bResultDataGridArg;
        } //Fin private bool bRechIfAnotherEcheanceWithMandatPonctuelInGrid(ref StruPrlvtSepa strPrlvtSepaArg)

        /// <summary>
        /// TesterPresenceRumAndDateSignature
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        private void TesterPresenceRumAndDateSignature(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szMessEnteteLigneErrorArg;

            // The two tests are independent, so a row missing both its RUM and its signature date
            // gets two error records.
            if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszNumeroMandatSEPA) == "")
            {
                szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);
                szMessEnteteLigneErrorArg += "La RUM (numéro de mandat) n\'est pas renseignée.";
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);

            }
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strPrlvtSepaArg.strOneLinePrlvtSepa.vDateSignatureSEPA) == true)
            {
                szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);
                szMessEnteteLigneErrorArg += "La date de signature du mandat SEPA n\'est pas renseignée.";
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);

            }
        }
        #endregion

        #endregion

        #region methodes public

        /// <summary>
        /// LancerRenseignerAmendementSepa
        /// </summary>
        /// <param name="strPrlvtSepaArg"></param>
        public void LancerRenseignerAmendementSepa(ref StruPrlvtSepa strPrlvtSepaArg)
        {
            string szMessEnteteLigneErrorArg;

            // The SQL Server base is opened once for the whole loop and closed after the last row.
            // The two exception options ask for a dialog and for the program to end on failure.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strPrlvtSepaArg.strArg,
                                                    3,
                                                    EnumBaseOpened.BaseGI,
                                                    EnumAffDialogException.Yes,
                                                    EnumEndPrgException.Yes);

            // The row count is taken once, for the progress text. The loop bound reads Rows.Count
            // again on each pass.
            int iNbrEnregArg = strPrlvtSepaArg.grdDataGridEcheances.Rows.Count;
            for (int i = 0; i <= strPrlvtSepaArg.grdDataGridEcheances.Rows.Count - 1; i++)

            {
                // lNoEnregLigne is the grid index that every write-back in the helpers uses. It
                // must be set before any of them runs.
                strPrlvtSepaArg.lNoEnregLigne = i;
                // The counter is 0-based. With 10 rows, the first row shows "0 / 10" and the last
                // shows "9 / 10".
                string szMessArg = String.Format("Traitement de la ligne : {0} / {1}", System.Convert.ToString(i), System.Convert.ToString(iNbrEnregArg));
                ArgumentsDAO.AffCompteurInFrmMain01(szMessArg);
                // The grid row is loaded into the shared struct, and every check below reads it
                // and updates it.
                ClassesDAO.PrelvtSEPA02.TransfertOneLineOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg, ref strPrlvtSepaArg.strOneLinePrlvtSepa, strPrlvtSepaArg.lNoEnregLigne);

                //Tester la presence des informations relatives au mandat
                TesterPresenceRumAndDateSignature(ref strPrlvtSepaArg);

                //Traitement du premier envoi pour l'entité
                SetFirstSendingForEntite(ref strPrlvtSepaArg);

                //'Traitement du premier envoi pour dossier/client
                SetFirstSendingForCustomer(ref strPrlvtSepaArg);

                // If the row is already the customer's first sending, SetFirstSendingForCustomer
                // has set the mandate flag too. The per-RUM search is needed only otherwise.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForCustomer) == false)
                {
                    SetMandatToSequenceFirst(ref strPrlvtSepaArg);

                }

                //''Traitement du cas où le mandat a été utilisé pour une échéance de type ponctuel
                TraiterCasMandatPonctuel(ref strPrlvtSepaArg);

                //''Traitement du cas où le mandat a déjà été utilisé avec une séquence de type final
                TraiterCasMandatSequenceFinale(ref strPrlvtSepaArg);

                //''Traitement du cas où le mandat n\'a pas été utilisé depuis 36 mois ou plus (base de 30 jours par mois).
                TraiterCasMandatInactif36mois(ref strPrlvtSepaArg);

                //''Traitement du cas où la date de mandat est sup à la date d'écehance
                TraiterCasDateSignatureMandat(ref strPrlvtSepaArg);

                //''Rechercher si il y a un amendement SEPA
                RechAmendementsSepa(ref strPrlvtSepaArg);


                //''A posttioiri, on met le premier envoi pour le mandat
                if ((strPrlvtSepaArg.strOneLinePrlvtSepa.bMandatPonctuel == false) && (strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew == "Premier (Initial)")
                                    && bRechIfAnotherEcheanceWithSameRumAfterCurrentEcheanceInGrid(ref strPrlvtSepaArg) == true)
                {
                    // Runs after the checks and the amendment search. A non-one-off row marked
                    // "Premier (Initial)" is changed to "Suivant (Récurrent)" when another row
                    // with the same client file and RUM falls due earlier, or on the same date
                    // with a lower line number. Only one row per mandate keeps the first sequence, and this includes
                    // a first sequence forced back by a BIC change.
                    strPrlvtSepaArg.strOneLinePrlvtSepa.viFirstSendingForMandat = ClassesDAO.Library.iRenvIntegerWithBoolean(false);
                    // The grid-wide search matches this exact label, as do
                    // SetFirstSendingForCustomer and RechAmendementsSepa. Changing the wording of
                    // "Premier (Initial)" in one place breaks the others.
                    strPrlvtSepaArg.strOneLinePrlvtSepa.vszDbcTypeSEPANew = "Suivant (Récurrent)";
                    ClassesDAO.PrelvtSEPA02.SetNewValuesToOldValuesOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg.strOneLinePrlvtSepa);
                    ClassesDAO.PrelvtSEPA02.TransfertStruOneLinePrlvtSepaOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne);
                }

                //''On rechercher le cas où le rum est de type ponctuel il y'a une qutre échéance avc la même rum
                if ((strPrlvtSepaArg.strOneLinePrlvtSepa.bMandatPonctuel == true)
                    && (bRechIfAnotherEcheanceWithMandatPonctuelInGrid(ref strPrlvtSepaArg) == true))
                {
                    // The description part reads strPsa and strPsl as left by the earlier steps
                    // for this row, because this check does not load any history.
                    szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);
                    szMessEnteteLigneErrorArg += "Le type de séquence de l\'échéance et de cette RUM est ponctuel. ";
                    szMessEnteteLigneErrorArg += "Il existe une autre échéance pour le même dossier avec la même RUM. ";
                    szMessEnteteLigneErrorArg += "Une RUM de type ponctuel ne peut être utilisée qu\'une seule fois. Il faudra changer ";
                    szMessEnteteLigneErrorArg += "le RUM de l\'échéance avant de produire le fichier de prélèvement.\r\n";
                    szMessEnteteLigneErrorArg += szRenvDescrPslPseMessErrPrlvtSepa(ref strPrlvtSepaArg, false);
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);
                }

                //''On rechercher le cas où le code BIC n'est pas renseigné
                if (ClassesDAO.CopyLibrary.szNullVide(strPrlvtSepaArg.strOneLinePrlvtSepa.vszCodeBIC) == "")
                {
                    // The missing BIC is written to the same error store as the errors, marked
                    // only by the "Avertissement" prefix in the text.
                    szMessEnteteLigneErrorArg = szRenvEnteteMessErrPrlvtSepa(ref strPrlvtSepaArg);
                    szMessEnteteLigneErrorArg += "Avertissement : le code BIC n\'est pas renseigné.";
                    ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strPrlvtSepaArg.strArg, strPrlvtSepaArg.vszCodeApplicationErrFact, szMessEnteteLigneErrorArg);
                }

                //''On rechercher le cas où on a un amendement sur l'échéance.
                if (ClassesDAO.PrelvtSEPA02.bPrlvtSepaOneLineEcheanceWithAmendement(ref strPrlvtSepaArg.strOneLinePrlvtSepa) == true)
                {
                    // The amendment checkbox is set from PrelvtSEPA02's verdict on the row's
                    // amendment fields, after all the steps above have filled them, and the row is
                    // then saved.
                    strPrlvtSepaArg.strOneLinePrlvtSepa.bChkAmendementNew = true;
                    ClassesDAO.PrelvtSEPA02.SetNewValuesToOldValuesOnStruOneLinePrlvtSepa(ref strPrlvtSepaArg.strOneLinePrlvtSepa);
                    ClassesDAO.PrelvtSEPA02.TransfertStruOneLinePrlvtSepaOnOneLineDataGrid(ref strPrlvtSepaArg, strPrlvtSepaArg.lNoEnregLigne);
                }
            }
            // The connection opened at the start is closed through strArg.strTbaSql once every row
            // has been processed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strPrlvtSepaArg.strArg.strTbaSql);
            // The main window is hidden after the last row, which ends the progress display shown
            // through AffCompteurInFrmMain01.
            ArgumentsDAO.CacherFenFrmMain01();
        }
        #endregion

    }
}
