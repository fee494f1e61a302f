/*
 * Validates and locks, or unlocks, invoices in the billing SQL Server database by running one
 * stored procedure per invoice. The command-line entry points take a StruArg, build a
 * StruImprFactures, run the batch and pass its boolean result to the result-text-file helpers. The
 * mission-budget entry point first checks month and group closure, then either lets the user pick
 * a billing group or targets one invoice, runs the batch and shows the recorded errors. Both batch
 * loops walk an invoice recordset, load the current record into the shared StruImprFactures
 * fields, and open and close a line recordset per invoice before moving on. Validation errors are
 * gathered as text per invoice and written to the error table. The flag
 * bFactureVerrouilleeOrDeverouillee tells the caller whether any invoice was changed.
 */
using ADODB;
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.Database;
using CalneLia.BillingCore.FileCopier;
using System;
using System.Text;

namespace BillingDAO.ImprModeleFactAndMP100
{
    /// <summary>
    /// Holds no per-run state of its own: every run builds a fresh StruImprFactures, and all
    /// invoice, closure and address data lives in that structure for the length of the run.
    /// </summary>
    public class VerrouFactures01
    {
        #region Constructor

        // Récupère les arguments de Billing.exe dans la structure ArgumentsDAO.
        private ArgumentsDAO ArgumentsDAO { get; set; }

        // Les classes billingDAO.
        private ClassesDAO ClassesDAO { get; set; }

        // Initialisation des structures.
        private RazStructTables RazStructTables { get; set; }

        // Copie en 'VALBEDOR'.
        private ExportDossierCoala01 ExportDossierCoala01 { get; set; }

        private ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }

        private Devise01 Devise01 { get; set; }


        /// <summary>
        /// Stores the shared argument and class containers and builds the helper objects from them.
        /// The VALBEDOR copier receives only the ODBC copy settings taken from the arguments, while
        /// the other two helpers get both containers.
        /// </summary>
        public VerrouFactures01(ArgumentsDAO myArgumentsDAO, ClassesDAO myClassesDAO)
        {
            ArgumentsDAO = myArgumentsDAO;
            ClassesDAO = myClassesDAO;

            RazStructTables = new RazStructTables();

            ExportDossierCoala01 = new ExportDossierCoala01(ArgumentsDAO.DatasCopyFilesOdbcVALBEDOR);
            ReecritAjoutEnreg01 = new ReecritAjoutEnreg01(ArgumentsDAO, ClassesDAO);
            Devise01 = new Devise01(ArgumentsDAO, ClassesDAO);
        }
        #endregion

        #region Tableau des erreurs

        #region Description de la facture
        // Pour déterminer à quelle facture se rapporte le message. Utilisé dans les tables d'erreurs.
        public string szRenvDescrFactureForError(ref StruImprFactures strImprFacturesArg)
        {
            string szRenvDescrFactureForErrorRet;
            // Combines the dossier name, company name and dossier code into one label. Nulls
            // become empty strings first, so a missing part cannot break the concatenation.
            string sz1 = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier));

            // Builds a fixed sequence of sentences, for example "Facture du dossier X (D01).
            // Groupe de facturation G (G1). Date de la facture : ...". Each optional part adds its
            // own ". " prefix, and the text always ends with ". " followed by CRLF so the
            // validation messages that follow start on a new line.
            szRenvDescrFactureForErrorRet = "Facture du dossier " + sz1 + (Strings.Space(1)) + "(";
            szRenvDescrFactureForErrorRet = szRenvDescrFactureForErrorRet + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier) + ")." + (Strings.Space(1));
            szRenvDescrFactureForErrorRet = szRenvDescrFactureForErrorRet + "Groupe de facturation " + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGrpFac.vszGrpLibelle) + (Strings.Space(1)) + "(";
            szRenvDescrFactureForErrorRet = szRenvDescrFactureForErrorRet + ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strGrpFac.vszGrpCodeGroupe) + ")." + (Strings.Space(1));
            szRenvDescrFactureForErrorRet = szRenvDescrFactureForErrorRet + "Date de la facture : " + ClassesDAO.Library.szRenvoieDatePourExportCoala(strImprFacturesArg.strFac.vFacDate);
            // The invoice record number is added only when the currency-mode flag on the arguments
            // converts to true. The invoice number is added only when a piece number exists.
            if (Convert.ToBoolean(strImprFacturesArg.strArg.GetCoalaEnDevFrm()) == true) //-F_GC-14624-#35-
            {
                szRenvDescrFactureForErrorRet = szRenvDescrFactureForErrorRet + "." + (Strings.Space(1)) + "Numéro d'enregistrement de la facture : " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strImprFacturesArg.strFac.vlFacNoEnreg));
            }
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacNumeroPiece) != "")
            {
                szRenvDescrFactureForErrorRet = szRenvDescrFactureForErrorRet + "." + (Strings.Space(1)) + "Numéro de la facture : " + strImprFacturesArg.strFac.vszFacNumeroPiece;
            }
            szRenvDescrFactureForErrorRet = szRenvDescrFactureForErrorRet + "." + (Strings.Space(1)) + "\r\n";

            return szRenvDescrFactureForErrorRet;
        }

        #endregion
        /// <summary>
        /// Checks one invoice already loaded into strImprFacturesArg, plus its open line recordset,
        /// against every rule needed for locking. Every failed rule appends a line to sz2 and
        /// clears bFacOk, so one pass reports all problems, not just the first. On success it runs
        /// the lock procedure. On failure it writes the error text. Returns bFacOk.
        /// </summary>
        private bool bVerrouillerUneFactureCompta(ref StruImprFactures strImprFacturesArg)
        {
            bool bVerrouillerUneFactureComptaRet;

            int iNbLfa;
            string sz1;
            StringBuilder sz2 = new StringBuilder();
            bool b12;

            // b12 records whether at least one line has a non-zero amount. iNbLfa is the 1-based
            // position of the line in sorted order and is used in the messages.
            b12 = false;
            iNbLfa = 0;
            bool bFacOk = true;
            // Sorting the lines first makes the line numbers in the messages follow the same order
            // as the sort that Factures02 returns.
            strImprFacturesArg.rcdLfaADO.Sort = ClassesDAO.Factures02.szRenvOrderByTableLignesFactures("", "", false);
            if (strImprFacturesArg.rcdLfaADO.RecordCount > 0)
            {
                strImprFacturesArg.rcdLfaADO.MoveFirst();
                bVerrouillerUneFactureComptaRet = false;
                // The loop variable doubles as the loop's end marker. It only becomes true at EOF,
                // and it is overwritten with the real result after the loop, because the method
                // returns bFacOk, not this variable.
                while (!bVerrouillerUneFactureComptaRet)
                {
                    iNbLfa++;
                    if (!strImprFacturesArg.rcdLfaADO.EOF)
                    {
                        ClassesDAO.RensStructTables.RensStruTableLignesFactures(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strLfa);
                        ClassesDAO.RensStructTables.RensStruTableCategorieFamille(strImprFacturesArg.rcdLfaADO, strImprFacturesArg.strCaf);

                        // Shared message prefix. With iNbLfa = 2 and no account, the line reads
                        // "La ligne de facture n°2 a le montant renseigné et n'a pas de numéro de
                        // compte.".
                        sz1 = "La ligne de facture n°" + Convert.ToString(iNbLfa);
                        sz1 += " a le montant renseigné et n'a pas de "; //-F_GC-13644

                        // Zero-amount lines are skipped completely. They are not checked and do
                        // not count toward b12.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strLfa.vlfLfaMontant) != 0)
                        {
                            // Invoices in state "H" skip the per-line account, category and label
                            // checks. Their non-zero lines still set b12.
                            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) != "H")  //-F_GC-14624_#5-
                            {
                                // Pour pouvoir verrouiller dans la compta.
                                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaCompte)) == 0)
                                {
                                    sz2.Append(sz1 + "numéro de compte.\r\n");
                                    bFacOk = false;
                                }
                                // F_GC-13176. Pour rendre obligatoire la catégorie sur chaque ligne de facture.
                                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strCaf.vszCafCodeCategorie)) == 0)
                                {
                                    sz2.Append(sz1 + "catégorie.\r\n");
                                    bFacOk = false;
                                }
                                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strLfa.vszLfaLibelle)) == 0)
                                {
                                    sz2.Append(sz1 + "libellé.\r\n");
                                    bFacOk = false;
                                }
                            }
                            // Set for any non-zero line, whatever the state. This is why the "all
                            // zero" error below cannot fire on a state "H" invoice that has a
                            // non-zero line.
                            b12 = true;
                        }

                        // Advances only inside the non-EOF branch. The next iteration then sees
                        // EOF and ends the loop.
                        strImprFacturesArg.rcdLfaADO.MoveNext();
                    }
                    else
                    {
                        bVerrouillerUneFactureComptaRet = true;
                    }
                }
            }

            string sz3 = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier));

            string sz4 = ClassesDAO.Library.szRenvChaineWith3Chaines(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosNomDossier), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosRaisonSociale), ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDosEntite.vszDosCodeDossier));

            // Also true when the recordset was empty, because the loop never ran.
            if (!b12)
            {
                sz2.Append("Toutes les lignes ont le montant égal à zéro ou la facture n'a aucune ligne.\r\n");
                bFacOk = false;
            }

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier)) == 0)
            {
                sz2.Append("Le dossier ayant le code ");
                sz2.Append(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier));
                sz2.Append(" n'existe pas dans la base Gestion cabinet.\r\n");
                bFacOk = false;
            }

            // The due date and payment mode are checked for every state, including "H".
            if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strFac.vFacDateEcheance))
            {
                sz2.Append("La facture n'a pas de date d'échéance.\r\n"); //-F_GC-16168
                bFacOk = false;
            }
            //début: gestion compte client+firstMc rendus non obligatoires pour les FEC
            if (String.IsNullOrWhiteSpace(strImprFacturesArg.strFac.vszFacModeReglement))
            {
                sz2.Append("La facture n'a pas de mode de règlement.\r\n"); //-F_GC-16168
                bFacOk = false;
            }

            // Client-account rules apply only when the state is not "H".
            if (ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacEtat) != "H")
            {
                if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strFac.vszFacCompteClient)) == 0)
                {
                    sz2.Append("Facture du dossier " + sz3 + (Strings.Space(1)) + "(");
                    sz2.Append(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier) + "):" + (Strings.Space(1)));
                    sz2.Append("Il manque le numéro de compte client.\r\n");
                    bFacOk = false;
                }

                // Sur la base "Dossiers comptables".
                string sz10 = "Select count(*) As Nbr From Comptes As Cpt01 Inner Join Dossiers As Dos01 On (Dos01.dosNoEnreg = Cpt01.cptNoEnregDos) "; //-F_GC-13644
                // Counts matching client accounts in the accounting dossier whose code is the
                // entity code from the filter. Only customer accounts ('C') that are not
                // collective are counted (a null collective flag counts as 0).
                sz10 = sz10 + "where Dos01.dosCodeDossier = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm, false) + " ";
                sz10 = sz10 + "And  Cpt01.cptCompte = " + ClassesDAO.Library.szRenvChaineSQL(strImprFacturesArg.strFac.vszFacCompteClient, false) + " ";
                sz10 = sz10 + "And Cpt01.cptTypeClientFournisseur = 'C' And IsNull(Cpt01.cptEstCollectif, 0) = 0"; //-F_GC-13644
                string sz13 = "Nbr";
                int iNbr = 0;
                ClassesDAO.RechEnregTables.bRechCountEnregInTable(strImprFacturesArg.strArg, sz10, sz13, ref iNbr);

                // Exactly one match is required. Zero matches and duplicate matches both fail. An
                // empty account also lands here, so it produces both this message and the "missing
                // account" one.
                if (iNbr != 1)
                {
                    sz2.Append("Facture du dossier " + sz3 + (Strings.Space(1)) + "(");
                    sz2.Append(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier) + "):" + (Strings.Space(1)));
                    sz2.Append("Le numéro de compte client (" + strImprFacturesArg.strFac.vszFacCompteClient + ") n'est pas présent en base.\r\n");
                    bFacOk = false;
                }
            }

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosAdresse1)) == 0 && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosAdresse2)) == 0 && Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosAdresse3)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosCodePostal)) == 0 || Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strAdresseFacture.vszDosVilleAF)) == 0)
            {
                sz2.Append("Dossier " + sz3 + (Strings.Space(1)) + "(");
                sz2.Append(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier) + "):" + (Strings.Space(1)));
                sz2.Append("L'adresse est incomplète. Vérifier l'adresse du dossier ou de la mission.\r\n");
                bFacOk = false;
            }

            if (Strings.Len(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosRaisonSociale)) == 0)
            {
                sz2.Append("Dossier " + sz3 + (Strings.Space(1)) + "(");
                sz2.Append(ClassesDAO.CopyLibrary.szNullVide(strImprFacturesArg.strDos.vszDosCodeDossier) + "):" + (Strings.Space(1)));
                sz2.Append("La raison sociale n'est pas renseignée.\r\n");
                bFacOk = false;
            }

            // On annule le verrouillage de la facture s'il y a clôture de groupe.
            if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strClo.viCloCloture))
            {
                sz2.Append("Le groupe est clôturé, il est impossible de verrouiller ses factures.\r\n");
                bFacOk = false;
            }

            // Called on every invoice, also with an empty string when nothing failed. It receives
            // only the rule messages, without the description prefix added below.
            ClassesDAO.MP100Factures02.UpdateFactureLibelleWithErreur(ref strImprFacturesArg, sz2.ToString());
            if (!bFacOk)
            {
                // The invoice description goes in front of the messages and the closing sentence
                // after them. The result is recorded as one entry in the error table under the
                // invoice error application code.
                sz2.Insert(0, szRenvDescrFactureForError(ref strImprFacturesArg));
                sz2.Append("Facture non verrouillee.");
                ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strImprFacturesArg.strArg,
                                                                        strImprFacturesArg.strArg.GetCodeApplicationErrFactFrm(),
                                                                        sz2.ToString());
            }
            // Set only on the success branch, and before the stored procedure runs. The
            // mission-budget caller uses this flag to ask for a reload of the invoice list.
            if (bFacOk == true)
            {
                strImprFacturesArg.bFactureVerrouilleeOrDeverouillee = true;
                // The invoice record number is formatted as an SQL integer and passed to the lock
                // procedure on the connection already open in strTbaSql. Exceptions are neither
                // shown nor treated as ending the program.
                sz1 = "EXECUTE procGIVerrouillerUneFacture " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
                ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sz1, strImprFacturesArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
            }

            return bFacOk;
        }
        /// <summary>
        /// Opens the GI database, loads the invoices selected by the filter, and runs the
        /// per-invoice validation and lock on each one. Returns true only if invoices were found
        /// and every one of them passed. An empty selection returns false. Closes the recordset and
        /// the database on both paths.
        /// </summary>
        private bool bVerrouillerFactures(ref StruImprFactures strImprFacturesArg)
        {
            bool bVerrouillerFacturesRet;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            ClassesDAO.ImprFact01.OpenRecordSetFacImprAndCompta(ref strImprFacturesArg);

            if (strImprFacturesArg.rcdFacADO.RecordCount > 0)
            {
                strImprFacturesArg.rcdFacADO.MoveFirst();
                bool b11 = false;
                bVerrouillerFacturesRet = true;

                // Resets the address structure before the loop, so the address cache check below
                // starts from a clean record number instead of data left from a previous run.
                RazStructTables.RazStruTableAdresses(strImprFacturesArg.strAdr);

                while (!b11)
                {
                    if (!(strImprFacturesArg.rcdFacADO.EOF))
                    {
                        // Copies the current invoice record into every structure that the
                        // validation reads: dossier, extra dossier data, invoice, group and extra
                        // group data.
                        ClassesDAO.RensStructTables.RensStruTableDossiers(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDos);
                        ClassesDAO.RensStructTables.RensStruTableDossierSuppl(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDop);
                        ClassesDAO.RensStructTables.RensStruTableDossierAutreADODB(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDod);
                        ClassesDAO.RensStructTables.RensStruTableDossierQuatreADODB(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDoq);
                        ClassesDAO.RensStructTables.RensStruTableDossierLibelle(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strDol);
                        ClassesDAO.RensStructTables.RensStruTableFactures(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strFac);
                        ClassesDAO.RensStructTables.RensStruTableGroupes(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strGrpFac);
                        // Infos supplémentaires sur le groupe de facturation (ex : TVA).
                        ClassesDAO.RensStructTables.RensStruTableGroupeAutre(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strGraFac);

                        // Charge la structure "ENTITE" avec les datas du groupe ou du dossier (en fonction de "Fct_GI_STE_FAC")
                        // rcdFacADO doit être positionné sur un enreg de facture.
                        ClassesDAO.ImprFact01.ChargerDatasEntiteImprFacturesWithGrpNoEnregDos(ref strImprFacturesArg);

                        // Cette requête doit être passée après ChargerDatasEntiteImprFactures.
                        ClassesDAO.ImprFact01.OpenRecordSetLfaImprAndCompta(ref strImprFacturesArg);

                        // On renseigne la table des clotures si ce n'est pas déjà fait ou si le groupe a changé.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strClo.vlCloNoEnregGrp) != ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strGrpFac.vlGrpNoEnreg) || ClassesDAO.CopyLibrary.iCompDate(strImprFacturesArg.strClo.vCloMois, ClassesDAO.CopyLibrary.vRechDateFinMois(strImprFacturesArg.strFac.vFacDate)) != 0)
                        {
                            strImprFacturesArg.strClo.vlCloNoEnregGrp = strImprFacturesArg.strGrpFac.vlGrpNoEnreg;
                            strImprFacturesArg.strClo.vCloMois = ClassesDAO.CopyLibrary.vRechDateFinMois(strImprFacturesArg.strFac.vFacDate);
                            ClassesDAO.RechEnregTables.bRechEnregTableClotureGroupe(strImprFacturesArg.strArg, strImprFacturesArg.strClo);
                        }

                        // Charge la structure des adresses de la mission ou du dossier.
                        // Charge la structure "FirstMis" - début - fin - Last.
                        // "pcptMIsNumero As Long" -> Valeurs à agrémenter.
                        // strImprFacturesArg.strFac.vlFacNoEnreg est respectivement "Fct_GI_STE_NOMENCFAC" ou "Fct_GI_STE_FAC".
                        ClassesDAO.RechEnregTables.bRechEnregFirstMissionFacture(strImprFacturesArg.strArg, strImprFacturesArg.strFirstMis, strImprFacturesArg.strFirstMia, strImprFacturesArg.strFirstMic, strImprFacturesArg.strFirstMim, strImprFacturesArg.strFac.vlFacNoEnreg);

                        // On renseigne la table des adresses si ce n'est pas déjà fait ou si l'adresse de la mission a changé.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strAdr.vlAdrNoEnreg) != ClassesDAO.CopyLibrary.lfNullZero(strImprFacturesArg.strFirstMia.vlMiaNoEnregAdr))
                        {
                            strImprFacturesArg.strAdr.vlAdrNoEnreg = strImprFacturesArg.strFirstMia.vlMiaNoEnregAdr;
                            ClassesDAO.RechEnregTables.bRechEnregTableAdresses(strImprFacturesArg.strArg, strImprFacturesArg.strAdr);
                        }

                        // Tous les champs des tables d'adresses.
                        ClassesDAO.ImprFact01.RechAdresseDossierPourImpressionFacture(ref strImprFacturesArg);

                        // One failed invoice makes the whole batch result false, but the loop
                        // keeps going, so the remaining invoices are still checked and locked.
                        if (!bVerrouillerUneFactureCompta(ref strImprFacturesArg))
                        {
                            bVerrouillerFacturesRet = false;
                        }

                        // The line recordset is opened per invoice, so it must be closed and
                        // marked closed before the next invoice opens it again.
                        strImprFacturesArg.rcdLfaADO.Close();
                        strImprFacturesArg.IsRcdLfaADOOpened = false;
                        strImprFacturesArg.rcdFacADO.MoveNext();
                    }
                    else
                    {
                        b11 = true;
                    }
                }
            }
            else
            {
                bVerrouillerFacturesRet = false;
            }

            // Runs on both paths, also when the selection was empty.
            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesArg.rcdFacADO);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesArg.strArg.strTbaSql);

            return bVerrouillerFacturesRet;
        }

        /// <summary>
        /// Command-line entry point for locking. It prepares the invoice structure from the
        /// arguments, runs the batch and writes its boolean result to the result text file. Any
        /// exception is caught and shown in an error dialog instead of being thrown further.
        /// </summary>
        public void LancerVerrouillerFactures(StruArg strArgArg)
        {
            try
            {
                StruImprFactures strImprFacturesLoc = new StruImprFactures(ArgumentsDAO, ClassesDAO);

                // Initialize must run before strArg is set and before the XML settings are loaded,
                // because those later calls fill the structure that it resets.
                strImprFacturesLoc.Initialize();
                strImprFacturesLoc.strArg = strArgArg;

                ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesLoc, true, true, EnumLoadFileXml.Yes);
                strImprFacturesLoc.RechActivationHorodatageFactures(true, true);

                // The processing type 4 is stored on the structure before the result file path is
                // prepared.
                strImprFacturesLoc.iTypeTraitement = 4;

                ClassesDAO.MP100Factures02.PreparePathFileNameResultTxtCompta(ref strImprFacturesLoc);

                // Copies the invoice record number to be processed into the structure, which then
                // drives the invoice selection in bVerrouillerFactures.
                ClassesDAO.ImprFact01.RensNoEnregFacImprForStruImprFactures(ref strImprFacturesLoc);

                // bVerrouillerFactures runs as this call's argument, so the whole batch finishes
                // before the result is written.
                ClassesDAO.MP100Factures02.EcrireDansFileResultTxtCompta(ref strImprFacturesLoc, bVerrouillerFactures(ref strImprFacturesLoc));

                ClassesDAO.MP100Factures02.CloseFileResultTxtCompta(ref strImprFacturesLoc);
            }
            catch (System.Exception ex)
            {
                ClassesDAO.CopyLibraries.AfficherDialogBoxErrorWithException(ex, "LancerVerrouillerFactures", "", CalneLia.BillingCore.Database.EnumWithArgLineCmde.Yes, CalneLia.BillingCore.Database.EnumEndPrgException.No, CalneLia.BillingCore.Database.EnumAffDialogException.Yes, CalneLia.BillingCore.Database.EnumFileNameLog.LocalBaseErreursLog);
            }
        }

        /// <summary>
        /// Unlocks one invoice without any validation. The changed flag is set before the unlock
        /// procedure runs, and the invoice record number is its only argument.
        /// </summary>
        private void DeverrouillerUneFactureCompta(ref StruImprFactures strImprFacturesArg)
        {
            strImprFacturesArg.bFactureVerrouilleeOrDeverouillee = true;
            string sz1 = "EXECUTE procGIDeverrouillerUneFacture " + ClassesDAO.Library.szRenvNbreSQLInteger(strImprFacturesArg.strFac.vlFacNoEnreg, false);
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(sz1, strImprFacturesArg.strArg.strTbaSql, EnumAffDialogException.No, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }

        /// <summary>
        /// Unlock batch over the same invoice selection as the lock batch, but only the invoice
        /// structure is loaded. Returns true whenever invoices were found, even if every one of
        /// them was skipped. Returns false for an empty selection.
        /// </summary>
        private bool bDeverrouillerFactures(ref StruImprFactures strImprFacturesArg)
        {
            bool bDeverrouillerFacturesRet;

            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strImprFacturesArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);

            ClassesDAO.ImprFact01.OpenRecordSetFacImprAndCompta(ref strImprFacturesArg);

            if (strImprFacturesArg.rcdFacADO.RecordCount > 0)
            {
                strImprFacturesArg.rcdFacADO.MoveFirst();
                bool b11 = false;
                bDeverrouillerFacturesRet = true;

                while (!b11)
                {
                    if (!(strImprFacturesArg.rcdFacADO.EOF))
                    {
                        ClassesDAO.RensStructTables.RensStruTableFactures(strImprFacturesArg.rcdFacADO, strImprFacturesArg.strFac);

                        // The line recordset is opened and closed for each invoice, as in the lock
                        // loop, so IsRcdLfaADOOpened is false again when the loop moves on.
                        ClassesDAO.ImprFact01.OpenRecordSetLfaImprAndCompta(ref strImprFacturesArg);

                        // On ne peut pas dévérouiller une facture déjà verrouillée par la compta.
                        if (ClassesDAO.CopyLibrary.bTesteIsNull(strImprFacturesArg.strFac.vFacDateReglement) && !(ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strImprFacturesArg.strFac.viFacMoyPai100)))
                        {
                            DeverrouillerUneFactureCompta(ref strImprFacturesArg);
                        }

                        strImprFacturesArg.rcdLfaADO.Close();
                        strImprFacturesArg.IsRcdLfaADOOpened = false;
                        strImprFacturesArg.rcdFacADO.MoveNext();
                    }
                    else
                    {
                        b11 = true;
                    }
                }
            }
            else
            {
                bDeverrouillerFacturesRet = false;
            }

            ClassesDAO.LibraryBdd.CloseNothingRecordSetADO(strImprFacturesArg.rcdFacADO);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strImprFacturesArg.strArg.strTbaSql);

            return bDeverrouillerFacturesRet;
        }

        /// <summary>
        /// Command-line entry point for unlocking. It follows the same sequence as
        /// LancerVerrouillerFactures with processing type 5. There is no exception handler here, so
        /// errors reach the caller.
        /// </summary>
        public void LancerDeverrouillerFactures(StruArg strArgArg)
        {
            StruImprFactures strImprFacturesLoc = new StruImprFactures(ArgumentsDAO,ClassesDAO);

            strImprFacturesLoc.Initialize();
            strImprFacturesLoc.strArg = strArgArg;

            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesLoc, true, true, EnumLoadFileXml.Yes);
            strImprFacturesLoc.RechActivationHorodatageFactures(true, true);

            strImprFacturesLoc.iTypeTraitement = 5;

            ClassesDAO.MP100Factures02.PreparePathFileNameResultTxtCompta(ref strImprFacturesLoc);

            ClassesDAO.ImprFact01.RensNoEnregFacImprForStruImprFactures(ref strImprFacturesLoc);

            // The unlock batch runs completely before its result is written to the result file.
            ClassesDAO.MP100Factures02.EcrireDansFileResultTxtCompta(ref strImprFacturesLoc, bDeverrouillerFactures(ref strImprFacturesLoc));

            ClassesDAO.MP100Factures02.CloseFileResultTxtCompta(ref strImprFacturesLoc);
        }
        #endregion

        #region Messages à l'utilisateur dans la procédure de vérouillage

        /// <summary>
        /// Gives the noun used in user messages: plural for the batch types, singular for the
        /// single-invoice types, and an empty string for any other value.
        /// </summary>
        private string szRenvTermeFactureForVerrou(int iTypeTraitementArg)
        {
            switch (iTypeTraitementArg)
            {
                case (int)EnumTypeTraitementLancer.VerrouillerFactures:
                case (int)EnumTypeTraitementLancer.DeverrouillerFactures:
                    return "les factures";
                case (int)EnumTypeTraitementLancer.VerrouillerFacture:
                case (int)EnumTypeTraitementLancer.DeverrouillerFacture:
                    return "la facture";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Gives the verb used in user messages, matched to the lock or unlock processing type,
        /// with an empty string for other values.
        /// </summary>
        private string szRenvTermeVerrouillerDeverrouiller(int iTypeTraitementArg)
        {
            switch (iTypeTraitementArg)
            {
                case (int)EnumTypeTraitementLancer.DeverrouillerFactures:
                case (int)EnumTypeTraitementLancer.DeverrouillerFacture:
                    return "déverrouiller";
                case (int)EnumTypeTraitementLancer.VerrouillerFactures:
                case (int)EnumTypeTraitementLancer.VerrouillerFacture:
                    return "verrouiller";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Returns false and shows a message when bTesterGroupeFacturationCloture reports the group
        /// as closed for the month-end date held in the mission budget. For example, for
        /// VerrouillerFactures the message ends "Il n'est pas possible de verrouiller les
        /// factures.".
        /// </summary>
        private bool bTesterGroupeClotureForVerrou(ref StruMissionBudget strMissionBudgetArg, string szCodeEntiteArg, string szCodeGroupeArg, int iTypeTraitementArg)
        {
            bool bTesterGroupeClotureForVerrouRet = true;

            // On contrôle que le groupe de facturation sélectionné n'est pas clôturé.
            if (!ClassesDAO.PrelvtSEPA01.bTesterGroupeFacturationCloture(ref strMissionBudgetArg.strArg, szCodeEntiteArg, szCodeGroupeArg, ref strMissionBudgetArg.vDateFinMonthOfDbComboFrm, false))
            {
                bTesterGroupeClotureForVerrouRet = false;
                string sz1 = "Le groupe de facturation sélectionné est clôturé sur le mois sélectionné. ";
                sz1 += "Il n'est pas possible de ";
                sz1 += szRenvTermeVerrouillerDeverrouiller(iTypeTraitementArg);
                sz1 = sz1 + (Strings.Space(1)) + szRenvTermeFactureForVerrou(iTypeTraitementArg) + ".";
                ClassesDAO.CopyLibrary.DialogMess(true, sz1, "");
            }

            return bTesterGroupeClotureForVerrouRet;
        }

        /// <summary>
        /// Batch path of the mission-budget entry. It limits the filter to one dossier and to the
        /// month selected in the combo, then opens the modal group chooser. Returns false if the
        /// user cancels, and otherwise returns the result of the closure check.
        /// </summary>
        private bool bTransfererDatasStruMissionBudgetToStruFiltrePrcp01(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, ref StruFiltrePrcp01 strFiltrePrcp01Arg, int iTypeTraitementArg)
        {
            FrmChoixGroupeFacturation02 frmChoixGroupeFacturation02Loc = new FrmChoixGroupeFacturation02(ArgumentsDAO,ClassesDAO);
            bool bTransfererDatasStruMissionBudgetToStruFiltrePrcp01Ret = false;

            // Initialise la liste de prise sélection du le groupe de facturation.
            string sz1 = ClassesDAO.Factures01.szRenvLibelleExplicatifForPrepVerrFactures(strMissionBudgetArg.vDateFinMonthOfDbComboFrm, iTypeTraitementArg);

            // On initialise la structure de filtre.
            strFiltrePrcp01Arg.strFiltreDossiers.viGrpDossier = (int)EnumGrpDossierForFiltre.Monodossier;
            strFiltrePrcp01Arg.strFiltreDossiers.vszCodeDossier = strMissionBudgetArg.szCodeDossierPriberel;

            // Initialisation du formulaire de choix du groupe de facturation.
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDateDebut = strMissionBudgetArg.vDateDebutMonthOfDbComboFrm;
            strFiltrePrcp01Arg.strFiltreDatasEntete.vDateFin = strMissionBudgetArg.vDateFinMonthOfDbComboFrm;

            frmChoixGroupeFacturation02Loc.RazElementsForResultat();
            // Preselects the entity of the current mission in the chooser. The group property is
            // set to null.
            frmChoixGroupeFacturation02Loc.gvlNoEnregEntVpdFrm = strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vlDosNoEnreg;
            frmChoixGroupeFacturation02Loc.gvlNoEnregGrpVpdFrm = null;
            // Dans le cas d'un verrouillage à partir de la chemise, la base 'Gestion cabinet experts' est déjà ouverte.
            frmChoixGroupeFacturation02Loc.gbCloseDatabaseOnCloseForm = true;
            // On masque le bouton d'accès à l'entité et à la mission.
            frmChoixGroupeFacturation02Loc.gbEnableDbcEntiteForm = false;
            frmChoixGroupeFacturation02Loc.gszLibelleExplicatifFrm = sz1;

            frmChoixGroupeFacturation02Loc.ShowDialog();

            // The filter is filled only when the chooser was confirmed. After a cancel the method
            // returns false and the filter keeps only the dossier and date settings.
            if (frmChoixGroupeFacturation02Loc.gbOkChoixGrpResFrm)
            {
                bTransfererDatasStruMissionBudgetToStruFiltrePrcp01Ret = true;
                // Le code dossier est le libellé le plus juste contrairement à "a"doss".
                strFiltrePrcp01Arg.strFiltreDatasEntete.vszCodeEntite1Frm = frmChoixGroupeFacturation02Loc.gszCodeEntiteResFrm;

                // Certaines procédures ne peuvent pas traiter plusieurs groupes de facturation. EnumGrpGroupeFact.GrpGroupeFact_Tous est interdit.
                if (ClassesDAO.CopyLibrary.szNullVide(frmChoixGroupeFacturation02Loc.gszCodeGroupeFacturationResFrm) == "")
                {
                    strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = (int)ModGlobaleDAO.EnumGrpGroupeFact.GrpGroupeFact_SansGroupeFact;
                }
                else
                {
                    strFiltrePrcp01Arg.strFiltreMissions.viGrpGroupeFact = (int)ModGlobaleDAO.EnumGrpGroupeFact.GrpGroupeFact_UserGroupeFact;
                    strFiltrePrcp01Arg.strFiltreMissions.vszCodeGroupeFacturation = frmChoixGroupeFacturation02Loc.gszCodeGroupeFacturationResFrm;
                }

                // On contrôle que le groupe de facturation sélectionné n'est pas clôturé.
                if (ClassesDAO.CopyLibrary.szNullVide(frmChoixGroupeFacturation02Loc.gszCodeGroupeFacturationResFrm) != "")
                {
                    bTransfererDatasStruMissionBudgetToStruFiltrePrcp01Ret = bTesterGroupeClotureForVerrou(ref strMissionBudgetArg, frmChoixGroupeFacturation02Loc.gszCodeEntiteResFrm, frmChoixGroupeFacturation02Loc.gszCodeGroupeFacturationResFrm, iTypeTraitementArg);
                }
            }

            return bTransfererDatasStruMissionBudgetToStruFiltrePrcp01Ret;
        }

        /// <summary>
        /// Single-invoice path of the mission-budget entry. It reads the invoice's group and entity
        /// dossier by record number from the GI database and closes it again. It then targets this
        /// invoice's group and record number in the filter. Returns the closure check for that
        /// entity and group.
        /// </summary>
        private bool bTransfererDatasStruMissionBudgetToStruImprFactures(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, ref StruImprFactures strImprFacturesArg, int iTypeTraitementArg)
        {
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
            // The group lookup is keyed by the invoice's group record number, so the group code
            // used below always belongs to this invoice.
            strMissionBudgetArg.strLettMissLstFact.strTablesMission.strGrp.vlGrpNoEnreg = strMissionBudgetArg.strLettMissLstFact.strFac.vlFacNoEnregGrp;
            ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strLettMissLstFact.strTablesMission.strGrp, strMissionBudgetArg.strLettMissLstFact.strTablesMission.strGra);
            // "Fac_DosEntite" est désormais renseigné.
            strMissionBudgetArg.strLettMissLstFact.strTablesMission.strDosEntite.vlDosNoEnreg = strMissionBudgetArg.strLettMissLstFact.strFac.vlFacNoEnregDos;
            ClassesDAO.RechEnregTables.bRechEnregTableDossiersWithNoEnreg(strMissionBudgetArg.strArg, strMissionBudgetArg.strLettMissLstFact.strTablesMission.strDosEntite);
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

            // Initialisation de la structure imprFAct.

            strImprFacturesArg.strFiltrePrcp01.strFiltreDatasEntete.vszCodeEntite1Frm = strMissionBudgetArg.strLettMissLstFact.strTablesMission.strDosEntite.vszDosCodeDossier;

            // Attention : EnumGrpGroupeFact.GrpGroupeFact_Aucun est pour des modèles hors SILLAE.
            strImprFacturesArg.strFiltrePrcp01.strFiltreMissions.viGrpGroupeFact = (int)ModGlobaleDAO.EnumGrpGroupeFact.GrpGroupeFact_UserGroupeFact;
            strImprFacturesArg.strFiltrePrcp01.strFiltreMissions.vszCodeGroupeFacturation = strMissionBudgetArg.strLettMissLstFact.strTablesMission.strGrp.vszGrpCodeGroupe;

            // A null invoice record number becomes 0 here.
            strImprFacturesArg.vlNoEnregFacImprFrm = ClassesDAO.CopyLibrary.lNullZero(strMissionBudgetArg.strLettMissLstFact.strFac.vlFacNoEnreg);

            // On vérifie qu'il n'est pas en clôture.
            return bTesterGroupeClotureForVerrou(ref strMissionBudgetArg, strMissionBudgetArg.strLettMissLstFact.strTablesMission.strDosEntite.vszDosCodeDossier, strMissionBudgetArg.strLettMissLstFact.strTablesMission.strGrp.vszGrpCodeGroupe, iTypeTraitementArg);
        }

        /// <summary>
        /// Entry point used from the mission budget screen for the four lock and unlock types. The
        /// steps run in order: definitive month closure check, clearing the user's error table,
        /// transfer into the filter or single-invoice structure, then the batch and the error
        /// report. Each step runs only if the earlier ones succeeded.
        /// </summary>
        public void LancerVerrouillerFacturesWithStruMissionBudget(ref StruMissionBudget strMissionBudgetArg, ref StruGestionMissDossPriberel strGestionMissDossPriberelArg, int iTypeTraitementArg)
        {
            StruImprFactures strImprFacturesLoc = new StruImprFactures(ArgumentsDAO, ClassesDAO);
            bool bLancerVerrouillerFacturesWithStruMissionBudgetRet = true;

            strImprFacturesLoc.Initialize();
            strImprFacturesLoc.strArg = strMissionBudgetArg.strArg;

            ClassesDAO.ImprFact01.LoadElementFacturationXmlForStruImprFactures(ref strImprFacturesLoc, true, true, EnumLoadFileXml.Yes);
            strImprFacturesLoc.RechActivationHorodatageFactures(true, true);

            // 1. Pas de traitement si le mois est déjà définitivement clôturé.
            if (!ClassesDAO.PrelvtSEPA01.bTesterMoisClotureDefinitif(ref strMissionBudgetArg.strArg, strGestionMissDossPriberelArg.strTablesMission.strDosEntite.vszDosCodeDossier, ref strMissionBudgetArg.vDateFinMonthOfDbComboFrm, false))
            {
                bLancerVerrouillerFacturesWithStruMissionBudgetRet = false;
                string sz1 = "Vous ne pouvez ";
                sz1 += szRenvTermeVerrouillerDeverrouiller(iTypeTraitementArg);
                sz1 = sz1 + (Strings.Space(1)) + szRenvTermeFactureForVerrou(iTypeTraitementArg) + ":" + (Strings.Space(1));
                sz1 += "sur cette entité, le mois est clôturé définitivement.";
                ClassesDAO.CopyLibrary.DialogMess(true, sz1, "");
            }

            // 2. On transfère les datas dans les structures attendues.
            if (bLancerVerrouillerFacturesWithStruMissionBudgetRet)
            {
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strMissionBudgetArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.No, EnumEndPrgException.No);
                // Reset de la table des erreurs pour l'utilisateur pour "tjoAgaGcaIdentifiant01" spécifique à chaque user.
                ClassesDAO.SupprTablesTemp01.SupprTableErreur(strMissionBudgetArg.strArg, strMissionBudgetArg.strArg.strArgConst.vszCodeApplicationErrFactFrm);
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);

                // Unlike the command-line entry points, the processing type is the caller's value,
                // and no result text file is prepared on this path.
                strImprFacturesLoc.iTypeTraitement = iTypeTraitementArg;

                // A processing type outside the four handled cases leaves the result true. Neither
                // batch then runs, but the error report below is still shown.
                switch (iTypeTraitementArg)
                {
                    case (int)EnumTypeTraitementLancer.VerrouillerFactures:
                    case (int)EnumTypeTraitementLancer.DeverrouillerFactures:
                        bLancerVerrouillerFacturesWithStruMissionBudgetRet = bTransfererDatasStruMissionBudgetToStruFiltrePrcp01(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref strImprFacturesLoc.strFiltrePrcp01, iTypeTraitementArg);
                        break;
                    case (int)EnumTypeTraitementLancer.VerrouillerFacture:
                    case (int)EnumTypeTraitementLancer.DeverrouillerFacture:
                        bLancerVerrouillerFacturesWithStruMissionBudgetRet = bTransfererDatasStruMissionBudgetToStruImprFactures(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg, ref strImprFacturesLoc, iTypeTraitementArg);
                        break;
                }
            }

            if (bLancerVerrouillerFacturesWithStruMissionBudgetRet)
            {
                switch (iTypeTraitementArg)
                {

                    case (int)EnumTypeTraitementLancer.VerrouillerFacture:
                    case (int)EnumTypeTraitementLancer.VerrouillerFactures:
                        // The batch result is not used. Per-invoice failures reach the user
                        // through the error table and the report instead.
                        bVerrouillerFactures(ref strImprFacturesLoc);
                        break;
                    case (int)EnumTypeTraitementLancer.DeverrouillerFacture:
                    case (int)EnumTypeTraitementLancer.DeverrouillerFactures:
                        bDeverrouillerFactures(ref strImprFacturesLoc);
                        break;
                }

                // On affiche les erreurs enregistrées pendant le traitement.
                TempJournal01 tempJournal01Loc = new TempJournal01(ArgumentsDAO,ClassesDAO);
                // Moves the errors recorded under the invoice error application code into the
                // journal and displays them.
                tempJournal01Loc.TransfertErrVersTjoAndAfficheReport(strMissionBudgetArg.strArg, strMissionBudgetArg.strArg.GetCodeApplicationErrFactFrm(), true, true);
                // On demande à l'appelant de réafficher le tableau des factures car des factures ont été verrouillées.
                if (strImprFacturesLoc.bFactureVerrouilleeOrDeverouillee)
                {
                    strMissionBudgetArg.bRechargerTableauLstFact = true;
                }
            }
        }
        #endregion
    }
}
