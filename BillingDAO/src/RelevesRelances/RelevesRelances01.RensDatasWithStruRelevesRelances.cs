/*
 * Helpers shared by the preparation and pre-print passes. Journal messages are built from an
 * account prefix, with a line prefix for line-level messages. They are written through
 * AjoutEnregErreurADOWithRecordSet only when the form asks for every error, and line messages only
 * during the first pass. bRechRechFactureRelevesRelanceOneDossier matches a ledger line to an
 * invoice by trying lookups in turn, and leaves the result in strFac and bFactureExiste. The name
 * helpers choose display names for Ter and Trr rows, and szRenvQryForParcourirCompteExercice
 * builds the account query walked by ParcourirCompteExercice. The header and footer helpers choose
 * between entity and folder texts by option and reminder level, and vRechDatePieceLigneComptable
 * chooses the document date written to Ter.
 */
using System;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.ConstantsTypes;
using CalneLia.BillingCore.FileCopier;
using CalneLia.BillingCore.Database;
using BillingDAO;
using BillingDAO.Libraries;
using BillingDAO.LibrariesBdd;
using BillingDAO.RelevesRelances;
using BillingDAO.ConstantsTypes;
using BillingDAO.ConstantsTypes.Enums;

namespace BillingDAO.RelevesRelances
{
    public partial class RelevesRelances01
    {
        #region Rensegnements données

        /// <summary>
        /// Prefix for journal messages: "Compte &lt;n&gt; / &lt;libellé&gt;. ". The label part is
        /// left out when the label is empty.
        /// </summary>
        private string szRenvCompteLibelleForMessage(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRenvCompteLibelleForMessageLocal = default(string);

            // The account code comes from the current CompteExercice row. For example, account
            // "411ABC" with label "Client ABC" gives "Compte 411ABC / Client ABC. ", and with an
            // empty label it gives "Compte 411ABC. ".
            szRenvCompteLibelleForMessageLocal = "Compte " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte));
            if (this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxLibelle)) != "")
            {
                szRenvCompteLibelleForMessageLocal = szRenvCompteLibelleForMessageLocal + " / " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.LibraryBdd.vszNullValueDbADODB(strRelevesRelancesArg.rcdCpxADO, BillingDAO.ConstantsTypes.Enums.EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxLibelle));
            }
            // The trailing period and space let callers append their sentence directly.
            szRenvCompteLibelleForMessageLocal = szRenvCompteLibelleForMessageLocal + "." + Strings.Space(1);
            return szRenvCompteLibelleForMessageLocal;
        }

        /// <summary>
        /// Builds the line prefix for AddMessageErreurLigneComptableOnJournal. It is the account
        /// prefix, then "Ligne comptable" with the line date, then the debit and credit when not
        /// zero, then the piece number or a note that it is missing, ending with ". ".
        /// </summary>
        private string szRenvEnteteMessageLigneComptable(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRenvEnteteMessageLigneComptableLocal = default(string);

            szRenvEnteteMessageLigneComptableLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
            szRenvEnteteMessageLigneComptableLocal = szRenvEnteteMessageLigneComptableLocal + "Ligne comptable " + this.ClassesDAO.Library.szRenvoieDatePourExportXML(strRelevesRelancesArg.strLig.vLigDate);
            // A line with both a debit and a credit shows both amounts, each formatted with the
            // currency's number of decimals.
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigDebit) != 0)
            {
                szRenvEnteteMessageLigneComptableLocal = szRenvEnteteMessageLigneComptableLocal + "; débit " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.strLig.vlfLigDebit, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            }
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.strLig.vlfLigCredit) != 0)
            {
                szRenvEnteteMessageLigneComptableLocal = szRenvEnteteMessageLigneComptableLocal + "; crédit " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.strLig.vlfLigCredit, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
            }
            if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strLig.vszLigPiece) != "")
            {
                szRenvEnteteMessageLigneComptableLocal = szRenvEnteteMessageLigneComptableLocal + "; pièce " + this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strLig.vszLigPiece);
            }
            else
            {
                szRenvEnteteMessageLigneComptableLocal = szRenvEnteteMessageLigneComptableLocal + "; numéro de pièce non renseigné";
            }
            szRenvEnteteMessageLigneComptableLocal = szRenvEnteteMessageLigneComptableLocal + ". ";
            return szRenvEnteteMessageLigneComptableLocal;
        }

        /// <summary>
        /// Line-level messages are logged only when every error is to be shown, and only during the
        /// first pass, so they are not repeated by the second pass.
        /// </summary>
        private void AddMessageErreurLigneComptableOnJournal(ref StruRelevesRelances strRelevesRelancesArg, ref string szMessArg)
        {
            string szSqlLocal;

            if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
            {
                if (strRelevesRelancesArg.bPremierelectureLignesComptables == true)
                {
                    // The prefix is rebuilt from strLig, so strLig must already hold the line
                    // being judged.
                    szSqlLocal = this.szRenvEnteteMessageLigneComptable(ref strRelevesRelancesArg);
                    szSqlLocal = szSqlLocal + szMessArg;
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szSqlLocal);
                }
            }
        }

        /// <summary>
        /// Returns an empty string when the do-not-remind total is zero or null, so callers can
        /// append it without testing first. Otherwise the text starts with a space and ends with ".
        /// ".
        /// </summary>
        private string szMsgErrMontantNePasRelancer(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szMsgErrMontantNePasRelancerLocal = default(string);

            szMsgErrMontantNePasRelancerLocal = "";
            if (this.ClassesDAO.CopyLibrary.lfNullZero(strRelevesRelancesArg.vlfMontantPasRelancer) != 0)
            {
                szMsgErrMontantNePasRelancerLocal = " Montant total 'Ne pas relancer' : " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.vlfMontantPasRelancer, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                szMsgErrMontantNePasRelancerLocal = szMsgErrMontantNePasRelancerLocal + "." + Strings.Space(1);
            }
            return szMsgErrMontantNePasRelancerLocal;
        }

        /// <summary>
        /// Logs why an account fell outside the amount range, only when every error is to be shown.
        /// bMontantMinimumArg picks the wording for the minimum or for the maximum.
        /// </summary>
        private void AddMessageErreurMontantMinMaxOnJournal(ref StruRelevesRelances strRelevesRelancesArg, bool bMontantMinimumArg)
        {
            string szSqlLocal;

            if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
            {
                szSqlLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                if (bMontantMinimumArg == true)
                {
                    szSqlLocal = szSqlLocal + "Le montant des impayés est inférieur au montant minimum. ";
                }
                else
                {
                    szSqlLocal = szSqlLocal + "Le montant des impayés est supérieur au montant maximum. ";
                }
                // The message then lists the unpaid, invoiced, do-not-remind (only when not zero)
                // and payment totals, each formatted with the currency decimals.
                szSqlLocal = szSqlLocal + "Montant des impayés : " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.vlfMontantImpaye, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                szSqlLocal = szSqlLocal + "." + Strings.Space(1);
                szSqlLocal = szSqlLocal + "Montant total facturé : " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.vlfMontantFacture, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                szSqlLocal = szSqlLocal + "." + Strings.Space(1);
                szSqlLocal = szSqlLocal + this.szMsgErrMontantNePasRelancer(ref strRelevesRelancesArg);
                szSqlLocal = szSqlLocal + "Montant total règlement : " + this.ClassesDAO.CopyLibrary.szNullVide(this.ClassesDAO.Library.vszFixWithDouble(strRelevesRelancesArg.vlfMontantReglement, this.ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true));
                szSqlLocal = szSqlLocal + ". Le compte ne sera pas retenu.";
                this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szSqlLocal);
            }
        }

        /// <summary>
        /// Logs that the account has no line to read, when every error is to be shown.
        /// bMessNePasRelancerArg adds the note that unlettered do-not-remind lines exist.
        /// </summary>
        private void AddMessageErreurWithoutLignesOnJournal(ref StruRelevesRelances strRelevesRelancesArg, bool bMessNePasRelancerArg)
        {
            string szSqlLocal;

            if (strRelevesRelancesArg.strRelevesRelancesXml.bAfficherAllErrors == true)
            {
                szSqlLocal = this.szRenvCompteLibelleForMessage(ref strRelevesRelancesArg);
                szSqlLocal = szSqlLocal + "Il n'a pas de ligne comptable non lettrée dont la date est inférieure ou égale au ";
                // The bound quoted here is the end date of the financial year.
                szSqlLocal = szSqlLocal + this.ClassesDAO.Library.szRenvoieDatePourExportXML(strRelevesRelancesArg.strExeEntite.vExeDateFin);
                // PribeRel 001100 - Début
                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vDateLigneComptableMaximum) == false)
                {
                    // Quoted only when a maximum line date was given. The query itself also keeps
                    // lines dated on that day.
                    szSqlLocal = szSqlLocal + " et dont la date est inférieure au ";
                    szSqlLocal = szSqlLocal + this.ClassesDAO.Library.szRenvoieDatePourExportXML(strRelevesRelancesArg.strRelevesRelancesXml.vDateLigneComptableMaximum);
                }
                // PribeRel 001100 - Fin
                szSqlLocal = szSqlLocal + " avec un montant au crédit.";
                if (bMessNePasRelancerArg == true)
                {
                    szSqlLocal = szSqlLocal + " Les écritures comptables marquées 'Ne pas relancer' ";
                    szSqlLocal = szSqlLocal + "ne sont pas prises en compte. Il existe cependant des écritures comptables ";
                    szSqlLocal = szSqlLocal + "marquées 'Ne pas relancer' qui ne sont pas lettrées.";
                }
                this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strRelevesRelancesArg.strArg, strRelevesRelancesArg.szCodeApplicationTerTrr, szSqlLocal);
            }
        }

        /// <summary>
        /// Looks up the invoice for the line's piece number in up to four steps: code and line
        /// date, then code and Coala date if that date differs, then code and folder within the
        /// financial year, then general criteria. The result is also stored in bFactureExiste.
        /// </summary>
        private bool bRechRechFactureRelevesRelanceOneDossier(ref StruRelevesRelances strRelevesRelancesArg, ref Tables.TableDossiers strDosDossierArg)
        {
            bool bRenvRechRechFactureRelevesRelanceOneDossierLocal = default(bool);

            bRenvRechRechFactureRelevesRelanceOneDossierLocal = false;
            // The invoice number and date are reset before each step, because an earlier search
            // may have changed them.
            strRelevesRelancesArg.strFac.vszFacNumeroPiece = strRelevesRelancesArg.strLig.vszLigPiece;
            // The first lookup uses the piece number and the line date as keys.
            strRelevesRelancesArg.strFac.vFacDate = strRelevesRelancesArg.strLig.vLigDate;
            // PribeRel 001337 - Début
            if (this.ClassesDAO.RechEnregTables.bRechEnregFacturesWithCodeDate(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strFac, strRelevesRelancesArg.strDosEntite, strDosDossierArg) == true)
            {
                bRenvRechRechFactureRelevesRelanceOneDossierLocal = true;
            }

            if (bRenvRechRechFactureRelevesRelanceOneDossierLocal == false)
            {
                // PribeRel 001311 - Début
                if (strRelevesRelancesArg.strLig.vLigDateCoala != strRelevesRelancesArg.strLig.vLigDate)
                {
                    strRelevesRelancesArg.strFac.vszFacNumeroPiece = strRelevesRelancesArg.strLig.vszLigPiece;
                    strRelevesRelancesArg.strFac.vFacDate = strRelevesRelancesArg.strLig.vLigDateCoala;
                    if (this.ClassesDAO.RechEnregTables.bRechEnregFacturesWithCodeDate(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strFac, strRelevesRelancesArg.strDosEntite, strDosDossierArg) == true)
                    {
                        bRenvRechRechFactureRelevesRelanceOneDossierLocal = true;
                    }
                }
                // PribeRel 001311 - Fin
            }

            if (bRenvRechRechFactureRelevesRelanceOneDossierLocal == false)
            {
                // The third lookup uses the piece number and the folder, limited to the financial
                // year in strExeEntite.
                strRelevesRelancesArg.strFac.vszFacNumeroPiece = strRelevesRelancesArg.strLig.vszLigPiece;
                strRelevesRelancesArg.strFac.vFacDate = strRelevesRelancesArg.strLig.vLigDate;
                if (this.ClassesDAO.RechEnregTables.bRechEnregFacturesWithCodeDos(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strFac, strRelevesRelancesArg.strDosEntite, strDosDossierArg, strRelevesRelancesArg.strExeEntite) == true)
                {
                    bRenvRechRechFactureRelevesRelanceOneDossierLocal = true;
                }
            }

            if (bRenvRechRechFactureRelevesRelanceOneDossierLocal == false)
            {
                strRelevesRelancesArg.strFac.vszFacNumeroPiece = strRelevesRelancesArg.strLig.vszLigPiece;
                strRelevesRelancesArg.strFac.vFacDate = strRelevesRelancesArg.strLig.vLigDate;
                // The last lookup goes through bRechEnregFacturesWithCriteresGeneraux with the
                // piece number and the line date.
                if (this.ClassesDAO.RechEnregTables.bRechEnregFacturesWithCriteresGeneraux(strRelevesRelancesArg.strArg, strRelevesRelancesArg.strFac, strRelevesRelancesArg.strDosEntite, strDosDossierArg) == true)
                {
                    bRenvRechRechFactureRelevesRelanceOneDossierLocal = true;
                }
                // PribeRel 001337 - Fin
            }

            // In multi-folder mode PriseEnCompteLigneComptable calls this once for each folder.
            // bFactureExiste then reflects the last folder tried: true for the one that matched,
            // false when none did.
            strRelevesRelancesArg.bFactureExiste = bRenvRechRechFactureRelevesRelanceOneDossierLocal;
            return bRenvRechRechFactureRelevesRelanceOneDossierLocal;
        }

        /// <summary>
        /// Display name: folder name, company name or code, in that order of preference.
        /// szRenvRaisonSocialeEntite uses the company name first.
        /// </summary>
        private string szRenvNomDossierEntiteDossier(ref Tables.TableDossiers strDosArg)
        {
            // Null parts are turned into empty strings first, so szRenvChaineWith3Chaines only
            // receives strings.
            return this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosNomDossier), this.ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosRaisonSociale), this.ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosCodeDossier));
        }

        private string szRenvRaisonSocialeEntite(ref Tables.TableDossiers strDosArg)
        {
            // The same three parts as the name above, with the company name first.
            return this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosRaisonSociale), this.ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosNomDossier), this.ClassesDAO.CopyLibrary.szNullVide(strDosArg.vszDosCodeDossier));
        }

        /// <summary>
        /// Company name written on Ter rows for the client folder.
        /// </summary>
        private string szRenvRaisonSocialeDossierWithStruRelevesRelances(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRaisonSocialeLocal;

            // Civilité avant le nom complet pour une personne physique
            if (strRelevesRelancesArg.strCiviliteDossier.bDossierCivilitePersPhysAvantNomComplet == true && this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRelevesRelancesArg.strDoq.viDoqEstPersonnePhysiqueDossier) && this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDoq.vszDoqCiviliteRoleDossier) != "" && this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDos.vszDosRaisonSociale) != "")
            {
                // With the parameter on, a natural-person folder that has both a civility and a
                // company name gets the two joined by one space.
                szRaisonSocialeLocal = this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDoq.vszDoqCiviliteRoleDossier) + Strings.Space(1) + this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDos.vszDosRaisonSociale);
            }
            else
            {
                // Otherwise the company name is used, then the folder name, then the code.
                szRaisonSocialeLocal = this.ClassesDAO.Library.szRenvChaineWith3Chaines(this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDos.vszDosRaisonSociale), this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDos.vszDosNomDossier), this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strDos.vszDosCodeDossier));
            }
            // Trimmed, then cut to 100 characters.
            return Strings.Left(Strings.Trim(szRaisonSocialeLocal), 100);
        }

        /// <summary>
        /// Query for the client accounts to walk. They are the non-collective accounts of the
        /// financial year whose account or collective account starts with "41", leaving out those
        /// starting with "419". The range is optional and its limits are included. Accounts are
        /// sorted by code.
        /// </summary>
        private string szRenvQryForParcourirCompteExercice(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRenvQryForParcourirCompteExerciceLocal = default(string);
            bool bPremierFoisLocal;

            string szDebit;
            string szDebit2;
            string szQryLocal;
            Tables.TableDossiers strDosLocal;
            Tables.TableGroupes strGrpLocal;
            Tables.TableGroupeAutre strGraLocal;

            strDosLocal = new Tables.TableDossiers();
            strGrpLocal = new Tables.TableGroupes();
            strGraLocal = new Tables.TableGroupeAutre();

            // Records whether the parenthesis around the account range has been opened.
            bPremierFoisLocal = false;

            // Sélectionner les éléments d'un certain type de compte
            szDebit = "41%";
            // "%" is the SQL Like wildcard, so "41%" matches any code starting with 41 and "419%"
            // any code starting with 419.
            szDebit2 = "419%";

            szQryLocal = "Select * From " + EnumNomTableSqlValbedor016.CompteExercice + " As Cpx01 Where (Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxNoEnregExe + " = ";
            szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvNbreSQLInteger(strRelevesRelancesArg.strExeEntite.vlExeNoEnreg, false);
            szQryLocal = szQryLocal + " And IsNull(Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxEstCollectif + ", 0) = " + this.ClassesDAO.Library.szRenvNbreSQLInteger(this.ClassesDAO.Library.iRenvIntegerWithBoolean(false), false);
            // The year and non-collective tests sit in their own parenthesis. The account tests
            // open another one here, which is closed further down.
            szQryLocal = szQryLocal + ") And ((Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte + " Like " + this.ClassesDAO.Library.szRenvChaineSQL(szDebit, false);
            szQryLocal = szQryLocal + " Or Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompteCollectif + " Like " + this.ClassesDAO.Library.szRenvChaineSQL(szDebit, false) + ")";

            szQryLocal = szQryLocal + " And Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte + " Not Like " + this.ClassesDAO.Library.szRenvChaineSQL(szDebit2, false);
            // IsNull turns a missing collective account into an empty string, because in SQL a
            // null tested with Not Like is not true and the row would be dropped.
            szQryLocal = szQryLocal + " And IsNull(Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompteCollectif + ", '') Not Like " + this.ClassesDAO.Library.szRenvChaineSQL(szDebit2, false);

            // Période
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vszNoCompteClientDebut) == false)
            {
                bPremierFoisLocal = true;
                // The account limits are compared as strings, so "4112" sorts after "41100".
                szQryLocal = szQryLocal + " And (Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte + " >= " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strRelevesRelancesXml.vszNoCompteClientDebut, false);
            }
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strRelevesRelancesArg.strRelevesRelancesXml.vszNoCompteClientFin) == false)
            {
                if (bPremierFoisLocal == false)
                {
                    // With only an end account, the parenthesis is opened here. For example, an
                    // end account alone gives "And ( Cpx01.cpxCompte <=" followed by that account,
                    // and the closing parenthesis is added below.
                    szQryLocal = szQryLocal + " And (";
                }
                else
                {
                    szQryLocal = szQryLocal + " And ";
                }
                bPremierFoisLocal = true;
                szQryLocal = szQryLocal + " Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte + " <= " + this.ClassesDAO.Library.szRenvChaineSQL(strRelevesRelancesArg.strRelevesRelancesXml.vszNoCompteClientFin, false);
            }
            // The range parenthesis is closed only when one of the limits opened it.
            if (bPremierFoisLocal == true)
            {
                szQryLocal = szQryLocal + ")";
            }
            // This closes the outer parenthesis opened after the financial-year test, and also
            // leaves out accounts with an empty code.
            szQryLocal = szQryLocal + ") And IsNull(Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte + ", '') <> ''";

            // PribeRel 001163 - Début
            // PribeRel 000854
            if (strRelevesRelancesArg.strRelevesRelancesXml.bPrendreComptesAvecEcrituresLettrees == true)
            {
                // Keeps only accounts that have a row in viewLignesComptables10 for this financial
                // year.
                szQryLocal = szQryLocal + " And Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte + " In (Select ligCompte From viewLignesComptables10 Where ";
                szQryLocal = szQryLocal + " jouNoEnregExe = ";
                szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvNbreSQLInteger(strRelevesRelancesArg.strExeEntite.vlExeNoEnreg, false);
                szQryLocal = szQryLocal + ")";
            }

            // PribeRel 001163
            if (this.ClassesDAO.CopyLibrary.szNullVide(strRelevesRelancesArg.strRelevesRelancesXml.vszCodeGroupeFacturation) != "" && strRelevesRelancesArg.strRelevesRelancesXml.bPrendreComptesAvecEcrituresLettreesInJournalVenteGroupePrecise == true)
            {
                // The group is looked up by its code under the chosen entity, and
                // szCodeJournalWithGrpFact then derives its journal code.
                strDosLocal.vszDosCodeDossier = strRelevesRelancesArg.strRelevesRelancesXml.vszCodeEntite;
                strGrpLocal.vszGrpCodeGroupe = strRelevesRelancesArg.strRelevesRelancesXml.vszCodeGroupeFacturation;
                this.ClassesDAO.RechEnregTables.bRechEnregTableGroupesWithCode(strRelevesRelancesArg.strArg, strGrpLocal, strGraLocal, strDosLocal);
                szQryLocal = szQryLocal + " And Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte + " In (Select ligCompte From viewLignesComptables10 Where ";
                szQryLocal = szQryLocal + " jouNoEnregExe = ";
                szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvNbreSQLInteger(strRelevesRelancesArg.strExeEntite.vlExeNoEnreg, false);
                // Only accounts that have a row in viewLignesComptables10 for this year and this
                // journal code are kept.
                szQryLocal = szQryLocal + " And jouCodeJournal = ";
                szQryLocal = szQryLocal + this.ClassesDAO.Library.szRenvChaineSQL(this.ClassesDAO.MP100Factures02.szCodeJournalWithGrpFact(ref strGrpLocal, ref strGraLocal), false);
                szQryLocal = szQryLocal + ")";
            }
            // Sorted by account code, which sets the order of the walk and of the record counters.
            szQryLocal = szQryLocal + " Order By Cpx01." + EnumTable05VALBEDOR016CompteExercice_V1_6_3_0.cpxCompte;

            szRenvQryForParcourirCompteExerciceLocal = szQryLocal;
            return szRenvQryForParcourirCompteExerciceLocal;
        }

        /// <summary>
        /// Reminder header: level 1 or 2 uses the matching text, and any other level uses text 3.
        /// Choice 2 takes the folder's text and falls back to the entity's text when it is empty.
        /// Any other choice returns null.
        /// </summary>
        private string vszRenvEnteteRelanceEntiteDossier(ref StruRelevesRelances strRelevesRelancesArg)
        {
            // Starts as null, and stays null for any option other than 1 or 2.
            string szRenvEnteteRelanceEntiteDossierLocal = default(string);

            // Selon l'option
            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEntetePiedRelevesRelances)
            {
                case 1:
                    // Formulaire,entité
                    switch (strRelevesRelancesArg.vlNiveauRelance)
                    {
                        // Levels 1 and 2 pick texts 1 and 2. Every other level falls through to
                        // text 3.
                        case 1:
                            szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorEnteteRelance1);
                            break;
                        case 2:
                            szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorEnteteRelance2);
                            break;
                        default:
                            szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorEnteteRelance3);
                            break;
                    }
                    break;
                case 2:
                    // Formulaire,dossier
                    switch (strRelevesRelancesArg.vlNiveauRelance)
                    {
                        case 1:
                            // Option 2 first reads the folder's reminder texts from strDor, loaded
                            // for the folder being processed.
                            szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDor.vszDorEnteteRelance1);
                            break;
                        case 2:
                            szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDor.vszDorEnteteRelance2);
                            break;
                        default:
                            szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDor.vszDorEnteteRelance3);
                            break;
                    }
                    // Si entete relance du dossier = null et entete releve du dossier = null => choisir dans datasCommunes
                    if (this.ClassesDAO.CopyLibrary.szNullVide(szRenvEnteteRelanceEntiteDossierLocal) == "")
                    {
                        // The fallback uses the entity's text for the same level, so the header
                        // ends up empty only when both the folder's and the entity's texts are
                        // empty.
                        switch (strRelevesRelancesArg.vlNiveauRelance)
                        {
                            case 1:
                                szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorEnteteRelance1);
                                break;
                            case 2:
                                szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorEnteteRelance2);
                                break;
                            default:
                                szRenvEnteteRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorEnteteRelance3);
                                break;
                        }
                    }
                    break;
            }
            return szRenvEnteteRelanceEntiteDossierLocal;
        }

        /// <summary>
        /// Same selection as the reminder header, applied to footer texts 1 to 3.
        /// </summary>
        private string vszRenvPiedRelanceEntiteDossier(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRenvPiedRelanceEntiteDossierLocal = default(string);

            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEntetePiedRelevesRelances)
            {
                case 1:
                    // Formulaire,entité
                    switch (strRelevesRelancesArg.vlNiveauRelance)
                    {
                        case 1:
                            szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorPiedRelance1);
                            break;
                        case 2:
                            szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorPiedRelance2);
                            break;
                        default:
                            szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorPiedRelance3);
                            break;
                    }
                    break;
                case 2:
                    // Formulaire,dossier
                    switch (strRelevesRelancesArg.vlNiveauRelance)
                    {
                        case 1:
                            szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDor.vszDorPiedRelance1);
                            break;
                        case 2:
                            szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDor.vszDorPiedRelance2);
                            break;
                        default:
                            szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDor.vszDorPiedRelance3);
                            break;
                    }
                    // Si pied relance du dossier = null => choisir dans datasCommunes
                    if (this.ClassesDAO.CopyLibrary.szNullVide(szRenvPiedRelanceEntiteDossierLocal) == "")
                    {
                        // Same entity fallback as for the header, for the same level.
                        switch (strRelevesRelancesArg.vlNiveauRelance)
                        {
                            case 1:
                                szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorPiedRelance1);
                                break;
                            case 2:
                                szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorPiedRelance2);
                                break;
                            default:
                                szRenvPiedRelanceEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorPiedRelance3);
                                break;
                        }
                    }
                    break;
            }
            return szRenvPiedRelanceEntiteDossierLocal;
        }

        /// <summary>
        /// Statement header, with no level. The folder's text is used for choice 2, and the
        /// entity's text when the folder's is empty.
        /// </summary>
        private string vszRenvEnteteReleveEntiteDossier(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRenvEnteteReleveEntiteDossierLocal = default(string);

            // Selon l'option
            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEntetePiedRelevesRelances)
            {
                case 1:
                    // Formulaire,entité
                    szRenvEnteteReleveEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorEnteteReleve);
                    break;
                case 2:
                    // Formulaire,dossier
                    szRenvEnteteReleveEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDor.vszDorEnteteReleve);
                    // Si entete releve du dossier = null => choisir dans datasCommunes
                    if (this.ClassesDAO.CopyLibrary.szNullVide(szRenvEnteteReleveEntiteDossierLocal) == "")
                    {
                        // The entity's statement header is used when the folder's is empty.
                        szRenvEnteteReleveEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorEnteteReleve);
                    }
                    break;
            }
            return szRenvEnteteReleveEntiteDossierLocal;
        }

        /// <summary>
        /// Footer counterpart of the statement header: option 1 gives the entity's text, option 2
        /// the folder's text with the entity's as fallback, and any other option gives null.
        /// </summary>
        private string vszRenvPiedReleveEntiteDossier(ref StruRelevesRelances strRelevesRelancesArg)
        {
            string szRenvPiedReleveEntiteDossierLocal = default(string);

            // Selon l'option
            switch (strRelevesRelancesArg.strRelevesRelancesXml.viChoixEntetePiedRelevesRelances)
            {
                case 1:
                    // Formulaire,entité
                    szRenvPiedReleveEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorPiedReleve);
                    break;
                case 2:
                    // Formulaire,dossier
                    szRenvPiedReleveEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDor.vszDorPiedReleve);
                    // Si pied releve du dossier = null => choisir dans datasCommunes
                    if (this.ClassesDAO.CopyLibrary.szNullVide(szRenvPiedReleveEntiteDossierLocal) == "")
                    {
                        szRenvPiedReleveEntiteDossierLocal = this.ClassesDAO.Library.vszFormateChaineWithCRLF(strRelevesRelancesArg.strDorEntite.vszDorPiedReleve);
                    }
                    break;
            }
            return szRenvPiedReleveEntiteDossierLocal;
        }

        /// <summary>
        /// Only lines dated on the first day of the financial year switch to the Coala date,
        /// presumably for opening entries.
        /// </summary>
        public System.Nullable<DateTime> vRechDatePieceLigneComptable(ref Tables.TableExercices strExeEntiteArg, ref Tables.TableLignesComptables strLigArg)
        {
            System.Nullable<DateTime> vRechDatePieceLigneComptableLocal = default(System.Nullable<DateTime>);

            // Starts from the line date. A null line date is returned as it is.
            vRechDatePieceLigneComptableLocal = strLigArg.vLigDate;
            // The Coala date is considered only when the line falls on the same day as the start
            // of the financial year.
            if (this.ClassesDAO.CopyLibrary.bTesteIsNull(vRechDatePieceLigneComptableLocal) == false && this.ClassesDAO.CopyLibrary.iCompDate(vRechDatePieceLigneComptableLocal, strExeEntiteArg.vExeDateDebut) == 0)
            {
                if (this.ClassesDAO.CopyLibrary.bTesteIsNull(strLigArg.vLigDateCoala) == false)
                {
                    // If the Coala date is null, the line date is kept.
                    vRechDatePieceLigneComptableLocal = strLigArg.vLigDateCoala;
                }
            }
            return vRechDatePieceLigneComptableLocal;
        }
        #endregion
    }
}
