/*
 * Deletes and creates periodicity records in the SQL Server billing database, and converts between
 * display labels and stored codes for period-boundary choices. Deletion is driven by
 * LancerSuppressionOnePeriodiciteWithStruChgtMis, which runs a fixed chain: existence check,
 * automatic-definition check, first confirmation, reference search across fifteen tables, final
 * confirmation, then a stored-procedure call. Each step stops the chain by returning false. All
 * steps share one StruChgtMis passed by ref, and any refusal clears its bOkSupprPrd flag for the
 * caller. Creation validates the label and duration, derives a code, rejects duplicates, inserts
 * the row and reads back its record number.
 */
using System;
using Microsoft.VisualBasic;
using CalneLia.BillingCore.Database;

using Ope = BillingDAO.Libraries;
using OLibBdd = BillingDAO.LibrariesBdd;
using OCD = BillingDAO.ConstantsTypes;

namespace BillingDAO.PeriodicitePriberel
{
    public class PeriodicitePriberel01
    {
        #region Dim propriétés privées variables locales

        /// <summary>
        /// Holds the caller's argument bundle; it is stored here but every method in this class
        /// reads its arguments from the structs it is passed instead.
        /// </summary>
        private Ope.ArgumentsDAO ArgumentsDAO { get; set; }
        /// <summary>
        /// Gateway to the shared helpers used throughout: dialogs, SQL formatting, record searches,
        /// connection handling and the reference search in Produits01.
        /// </summary>
        private Ope.ClassesDAO ClassesDAO { get; set; }
        private OLibBdd.RazStructTables RazStructTables { get; set; }
        /// <summary>
        /// Performs the insert of a new periodicity row in
        /// bAddPeriodicitePriberelFrmPeriodicitePriberel01.
        /// </summary>
        private OLibBdd.ReecritAjoutEnreg01 ReecritAjoutEnreg01 { get; set; }
        private Ope.DataGridView01 DataGridView01 { get; set; }
        #endregion

        //'******************************************************************
        public PeriodicitePriberel01(Ope.ArgumentsDAO myArgumentsDAO, 
            Ope.ClassesDAO myClassesDAO)
        {
            this.ArgumentsDAO = myArgumentsDAO;
            this.ClassesDAO = myClassesDAO;
            // Built with no arguments, unlike the two helpers below, which receive the same
            // argument and class holders as this object.
            this.RazStructTables = new OLibBdd.RazStructTables();
            this.ReecritAjoutEnreg01 = new OLibBdd.ReecritAjoutEnreg01(myArgumentsDAO, myClassesDAO);
            this.DataGridView01 = new Ope.DataGridView01(myArgumentsDAO, myClassesDAO);
        }//fin sub new()

        /// <summary>
        /// Asks the user to confirm the deletion and is called twice by the deletion chain: once
        /// before the reference search and once, with bDerniereConfirmationArg true, just before
        /// the delete. It returns true without asking when bDialogBoxForSuppr is false, so a
        /// non-interactive deletion never stops here.
        /// </summary>
        private bool bConfirmationSuppressionPeriodicite(ref OCD.StruChgtMis strChgtMisArg,
            bool bDerniereConfirmationArg)
        {

            //'***************************************************
            //' Confirmation a deux niveaux possibles : interrogation et derniere confirmation
            //'****************************************************

            if (strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
            {

                //'Demande de confirmation de la suppression d'une periodicite budget

                string szMessage = "";
                // On the second call the message gains a leading line, e.g. "Dernier message de
                // confirmation." followed by CRLF and then the question.
                if (bDerniereConfirmationArg)
                {
                    szMessage = szMessage + "Dernier message de confirmation." + "\r\n";
                }
                szMessage = szMessage + "Confirmez-vous la suppression de la périodicité ";
                // Label and code come from strMbuSuppr, which the existence check is expected to
                // have filled. For label "Mensuel" and code "MENSUEL" the question reads
                // "Confirmez-vous la suppression de la périodicité Mensuel (MENSUEL) ?".
                szMessage = szMessage + this.ClassesDAO.CopyLibrary.szNullVide(strChgtMisArg.strMaintSql.strMbuSuppr.vszMbuLibellePeriodicite);
                szMessage = szMessage + " (" + strChgtMisArg.strMaintSql.strMbuSuppr.vszMbuCodePeriodicite + ")";
                szMessage = szMessage + Strings.Space(1) + "?";
                // The dialog is opened with No as the default button, so pressing Enter declines
                // the deletion.
                if (this.ClassesDAO.Library.bDialogMess(true, szMessage, "Suppression produit",
                    OCD.EnumDefaultButtonMsgBoxYesNo.No))
                {
                    return true;
                }
                else
                {
                    // A refusal clears bOkSupprPrd so the caller can tell the deletion did not
                    // happen.
                    strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Returns the closing line of an error message, starting with CRLF. bSupprPeriodicite
        /// picks between the deletion wording and the code-change wording, so the same checks can
        /// report either kind of failure.
        /// </summary>
        public string szRenvMessRenameOrSupprPeriodiciteImpossible(ref OCD.StruChgtMis strChgtMisArg)
        {
            if (strChgtMisArg.strMaintSql.bSupprPeriodicite)
            {
                return "\r\nSuppression impossible.";
            }
            else
            {
                return "\r\nChangement de code impossible.";
            }
        }

        /// <summary>
        /// First step of the deletion chain. It returns false when no periodicity has record number
        /// vlMbuNoEnregSuppr, and in that case reports the error and clears bOkSupprPrd.
        /// </summary>
        public bool bTesterPeriodiciteExisteSupprPeriodicite(ref OCD.StruChgtMis strChgtMisArg)
        {
            string szMessErreur;
            bool bFunctionRetour = true;

            //'Test si periodicité a supprimer existe dans la table periodicites

            strChgtMisArg.strMaintSql.strMbuSuppr.vlMbuNoEnreg = strChgtMisArg.strMaintSql.vlMbuNoEnregSuppr;
            if (!this.ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithNoEnreg(strChgtMisArg.strArg,
                strChgtMisArg.strMaintSql.strMbuSuppr))
            {
                szMessErreur = "Cette périodicité n'existe pas.";
                szMessErreur = szMessErreur + this.szRenvMessRenameOrSupprPeriodiciteImpossible(ref strChgtMisArg);

                // Without a dialog box the error is written through
                // AjoutEnregErreurADOWithRecordSet under szCodeAppliForErreur; in interactive mode
                // it is shown to the user instead.
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg,
                        strChgtMisArg.szCodeAppliForErreur, szMessErreur);
                }
                else
                {
                    this.ClassesDAO.CopyLibrary.DialogMess(true,
                        szMessErreur, "Logiciel Facturation");
                }

                //'Memorisation du bug
                bFunctionRetour = false;
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
                return bFunctionRetour;
            }

            return bFunctionRetour;
        }

        /// <summary>
        /// Second step of the deletion chain: a periodicity whose automatic-definition flag is set
        /// may not be deleted or renamed. Returns false, reports the error and clears bOkSupprPrd
        /// in that case.
        /// </summary>
        public bool bTesterPeriodiciteDefinieAutomatiquement(ref OCD.StruChgtMis strChgtMisArg)
        {
            string szMessErreur;
            bool bFunctionRetour = true;

            //' Le code periodicite a supprimer existe dans la table periodicites : retour strMbuSuppr

            //'Test si periodicite a supprimer est definie automatiquement
            strChgtMisArg.strMaintSql.strMbuSuppr.vlMbuNoEnreg = strChgtMisArg.strMaintSql.vlMbuNoEnregSuppr;
            // The flag is stored as an integer and turned into a boolean before testing.
            if (this.ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(
                strChgtMisArg.strMaintSql.strMbuSuppr.viMbuPeriodiciteDefinieAutomatiquement))
            {

                // The message ends with a CR here and the suffix starts with CRLF, so the two
                // parts are separated by CR, CR, LF.
                szMessErreur = "Cette périodicité est définie automatiquement." + ControlChars.Cr;
                szMessErreur = szMessErreur + this.szRenvMessRenameOrSupprPeriodiciteImpossible(ref strChgtMisArg);

                // Errors are routed the same way as in the existence check: recorded when no
                // dialog box is in use, shown otherwise.
                if (!strChgtMisArg.strMaintSql.strSupprOneData.bDialogBoxForSuppr)
                {
                    this.ClassesDAO.LibraryBdd.AjoutEnregErreurADOWithRecordSet(strChgtMisArg.strArg,
                        strChgtMisArg.szCodeAppliForErreur, szMessErreur);
                }
                else
                {
                    this.ClassesDAO.CopyLibrary.DialogMess(true,
                        szMessErreur, "Logiciel Facturation");
                }

                //'Memorisation du bug
                bFunctionRetour = false;
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
                return bFunctionRetour;
            }
            return bFunctionRetour;
        }

        /// <summary>
        /// Checks that no other table still refers to the periodicity. It does this by running
        /// Produits01.bRechCodeInTableForSupprCode once per table, each time with a new
        /// szTableRechSuppr, for fifteen tables in turn. The search is keyed by record number
        /// through the mbuNoEnreg field, and any hit makes it return false and clear bOkSupprPrd.
        /// </summary>
        private bool bTesterSiPeriodiciteSupprimable(ref OCD.StruChgtMis strChgtMisArg)
        {

            bool bFunctionRetour = true;

            if (bFunctionRetour)
            {

                //' Parametrage de la table de recherche de code a supprimer
                //'****************************

                strChgtMisArg.strMaintSql.strSupprOneData.vszCodeSuppression = null;
                strChgtMisArg.strMaintSql.strSupprOneData.vlNoEnregSuppression =
                    strChgtMisArg.strMaintSql.vlMbuNoEnregSuppr;
                // Every table in the list below is searched on this field name.
                strChgtMisArg.strMaintSql.strSupprOneData.szNameFieldCodeSuppr = "mbuNoEnreg";

                strChgtMisArg.strMaintSql.strRef.vszRefTableReference = "Periodicite";

                // These label, code and category fields feed the message shown when a reference is
                // found.
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleCategorieForMsgBox = "périodicité";
                strChgtMisArg.strMaintSql.strSupprOneData.szLibelleDataSupprForMsgBox =
                    strChgtMisArg.strMaintSql.strMbuSuppr.vszMbuLibellePeriodicite;
                strChgtMisArg.strMaintSql.strSupprOneData.szCodeDataSupprForMsgBox =
                    strChgtMisArg.strMaintSql.strMbuSuppr.vszMbuCodePeriodicite;

                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ModelesActivitesPrevues";
                // Only the detail settings are reset before the first table; each later table also
                // resets the field-number setting, so a value set by the previous search is not
                // carried over.
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);

            }

            // Each block runs only if every earlier table had no reference, so the first table
            // found stops the remaining searches.
            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "MissionsActivitesPrevues";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);

            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "BudgetsActivites";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);

            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "ModelesBudgetActivite";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);

            }

            // The periodicity's own line table is searched like any other referring table; a row
            // there also blocks the deletion.
            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PeriodiciteLigne";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "MissionAutre";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategorieComptable";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableDimTrav";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableTemps";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "CategComptableRegles";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "PackLMTempsDetail";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            // The last four blocks search the quote tables; a single referring row in any of them
            // blocks the deletion.
            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisDateLM";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLMDimTrav";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLM";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.szTableRechSuppr = "DevisLMRegles";

                this.ClassesDAO.Produits01.SetFieldNoRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                this.ClassesDAO.Produits01.SetDetailForTableRechSupprToNullWithStruChgtMis(ref strChgtMisArg);
                bFunctionRetour = this.ClassesDAO.Produits01.bRechCodeInTableForSupprCode(ref strChgtMisArg);
            }

            // A failure in any of the fifteen searches clears the flag here, in one place.
            if (!bFunctionRetour)
            {
                strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = false;
            }

            return bFunctionRetour;
        }

        /// <summary>
        /// Deletes the row by calling stored procedure procGISupprOneEnregMbu with the current user
        /// id and the record number vlMbuNoEnregSuppr. It runs only after every check and both
        /// confirmations have passed.
        /// </summary>
        private void SupprimerOnePeriodicite(ref OCD.StruChgtMis strChgtMisArg)
        {
            //'Supprimer la periodicite

            string szRequeteSql;
            szRequeteSql = "EXECUTE procGISupprOneEnregMbu ";
            // The user id is formatted as a SQL string literal and the record number as a SQL
            // integer, in that order, matching the parameter order the call passes.
            szRequeteSql = szRequeteSql + this.ClassesDAO.Library.szRenvChaineSQL(
                strChgtMisArg.strArg.GetUserIdCoalaFrm(), true);
            szRequeteSql = szRequeteSql + this.ClassesDAO.Library.szRenvNbreSQLInteger(
                strChgtMisArg.strMaintSql.vlMbuNoEnregSuppr, false);

            // The statement runs on the connection held in strTbaSql, so the database must already
            // be open, either by this class or by the caller.
            this.ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequeteSql,
                strChgtMisArg.strArg.strTbaSql,
                EnumAffDialogException.No,
                EnumEndPrgException.No,
                OCD.EnumQUOTED_IDENTIFIER.No);

        }

        ///'******************************************************************
        public void LancerSuppressionOnePeriodiciteWithStruChgtMis(ref OCD.StruChgtMis strChgtMisArg,
            bool bOpenDataBaseArg, bool bCloseDataBaseArg)
        {
            // Runs the whole deletion. bOpenDataBaseArg and bCloseDataBaseArg let a caller that
            // deletes several periodicities keep one connection open across calls. The outcome is
            // reported through bOkSupprPrd, not a return value.
            bool bFunctionRetour = true;

            // The flag starts true on each run; any step that refuses sets it to false.
            strChgtMisArg.strMaintSql.strSupprOneData.bOkSupprPrd = true;

            // The connection is opened with the GI base selector and with both exception options
            // set to No.
            if (bOpenDataBaseArg)
            {
                //'Ouvrir la base SQL Serveur
                this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strChgtMisArg.strArg,
                    3, OCD.EnumBaseOpened.BaseGI, EnumAffDialogException.No,
                    EnumEndPrgException.No);
            }

            if (bFunctionRetour)
            {
                // The automatic-definition check reads strMbuSuppr, so it must run after the
                // existence check, which is why it is nested inside this success branch.
                bFunctionRetour = this.bTesterPeriodiciteExisteSupprPeriodicite(ref strChgtMisArg);

                //'Verification que la periodicité est définie automatiquement.
                //'Si oui, il n'est pas autorisé de la modifier
                if (bFunctionRetour)
                {
                    bFunctionRetour = this.bTesterPeriodiciteDefinieAutomatiquement(ref strChgtMisArg);
                }
            }

            if (bFunctionRetour)
            {
                // The first confirmation comes before the reference search, so a user who declines
                // does not wait for the fifteen table searches.
                bFunctionRetour = this.bConfirmationSuppressionPeriodicite(ref strChgtMisArg, false);
            }

            if (bFunctionRetour)
            {
                bFunctionRetour = this.bTesterSiPeriodiciteSupprimable(ref strChgtMisArg);
            }

            if (bFunctionRetour)
            {
                // The final confirmation is asked only once the periodicity is known to be free of
                // references.
                bFunctionRetour = this.bConfirmationSuppressionPeriodicite(ref strChgtMisArg, true);
            }

            if (bFunctionRetour)
            {
                this.SupprimerOnePeriodicite(ref strChgtMisArg);
            }

            // Closing is independent of the outcome, so a connection opened above is released even
            // when a check refused the deletion.
            if (bCloseDataBaseArg)
            {
                this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strChgtMisArg.strArg.strTbaSql);
            }

        }

        ///'******************************************************************
        public bool bAddPeriodicitePriberelFrmPeriodicitePriberel01(ref OCD.StruAddPeriodicitePriberel strAddPeriodicitePriberelArg)
        {
            string szRequeteSql;
            bool bFunctionRetour = true;

            //'Ouvrir la base SQL Serveur
            this.ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strAddPeriodicitePriberelArg.strArg,
                3, OCD.EnumBaseOpened.BaseGI, EnumAffDialogException.No,
                EnumEndPrgException.No);

            //'TEST DES SAISIES UTILISATEURS
            //'**************************************************

            if (bFunctionRetour &&
                Strings.Len(this.ClassesDAO.CopyLibrary.szNullVide(
                    strAddPeriodicitePriberelArg.szLibellePeriodiciteNew)) == 0)
            {
                szRequeteSql = "Renseigner le libellé de la périodicité.";
                this.ClassesDAO.CopyLibrary.DialogMess(true,
                    szRequeteSql, "Logiciel Facturation");
                bFunctionRetour = false;
            }

            // With the next check the accepted duration is 1 to 18 months: 0 or a negative value
            // is rejected here, and 19 is rejected below, while 12 passes both.
            if (bFunctionRetour &&
                this.ClassesDAO.CopyLibrary.lNullZero(
                    strAddPeriodicitePriberelArg.vlDureePeriodiciteMois) <= 0)
            {
                szRequeteSql = "Renseigner la durée de la périodicité.";
                this.ClassesDAO.CopyLibrary.DialogMess(true,
                    szRequeteSql, "Logiciel Facturation");
                bFunctionRetour = false;
            }

            if (bFunctionRetour && this.ClassesDAO.CopyLibrary.lNullZero(
                strAddPeriodicitePriberelArg.vlDureePeriodiciteMois) > 18)
            {
                szRequeteSql = "La durée de la périodicité ne peut dépasser ";
                // The limit of 18 is written both in the test and in the message, so changing it
                // means editing both.
                szRequeteSql = szRequeteSql + System.Convert.ToString(18) + " mois.";
                this.ClassesDAO.CopyLibrary.DialogMess(true,
                    szRequeteSql, "Logiciel Facturation");
                bFunctionRetour = false;
            }

            if (bFunctionRetour)
            {
                //' Rennvoie code produit par Code libelle, on limite a 100 caracteres
                strAddPeriodicitePriberelArg.szCodePeriodiciteNew = Strings.Left(
                    this.ClassesDAO.Library.szCoderCodeWithLibelle(strAddPeriodicitePriberelArg.szLibellePeriodiciteNew), 100);

                // If the derivation leaves nothing, the message tells the user the label needs at
                // least one unaccented alphanumeric character.
                if (this.ClassesDAO.CopyLibrary.szNullVide(strAddPeriodicitePriberelArg.szCodePeriodiciteNew)
                    == "")
                {
                    szRequeteSql = "Le code la périodicité ne peut être nul : le libellé de la périodicité doit ";
                    szRequeteSql = szRequeteSql + "avoir au moins un caractère alphanumérique (hors caractères accentués).";
                    this.ClassesDAO.CopyLibrary.DialogMess(true,
                        szRequeteSql, "Logiciel Facturation");
                    bFunctionRetour = false;
                }
            }

            if (bFunctionRetour)
            {
                // The stored label is limited to 100 characters, like the code.
                strAddPeriodicitePriberelArg.szLibellePeriodiciteNew =
                    Strings.Left(strAddPeriodicitePriberelArg.szLibellePeriodiciteNew, 100);

                //'Test si la periodicite n'existe pas déjà
                strAddPeriodicitePriberelArg.strMbu.vszMbuCodePeriodicite =
                    strAddPeriodicitePriberelArg.szCodePeriodiciteNew;

                // Uniqueness is checked on the derived code, not the label, so two different
                // labels that derive the same code are refused as duplicates.
                if (this.ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithCode(
                    strAddPeriodicitePriberelArg.strArg, strAddPeriodicitePriberelArg.strMbu))
                {
                    szRequeteSql = "Une périodicité ayant le code '" + strAddPeriodicitePriberelArg.szCodePeriodiciteNew;
                    szRequeteSql = szRequeteSql + "' existe déjà.\r\n";
                    szRequeteSql = szRequeteSql + "Veuillez modifier le libellé de la périodicité.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true,
                        szRequeteSql, "Logiciel Facturation");
                    bFunctionRetour = false;
                }
            }

            if (bFunctionRetour)
            {

                //' Creation de la periodicité avec certains champs par défaut
                strAddPeriodicitePriberelArg.strMbu.vszMbuCodePeriodicite = strAddPeriodicitePriberelArg.szCodePeriodiciteNew;
                // Only code, label, duration and the budgets-time flag, set to true through the
                // integer conversion, are filled here; every other field of strMbu keeps whatever
                // the caller put there.
                strAddPeriodicitePriberelArg.strMbu.vszMbuLibellePeriodicite = strAddPeriodicitePriberelArg.szLibellePeriodiciteNew;
                strAddPeriodicitePriberelArg.strMbu.vlMbuDureePeriodiciteMois = strAddPeriodicitePriberelArg.vlDureePeriodiciteMois;
                strAddPeriodicitePriberelArg.strMbu.viMbuBudgetsTemps = this.ClassesDAO.Library.iRenvIntegerWithBoolean(true);

                // The argument and record structs are passed by ref to the insert helper.
                this.ReecritAjoutEnreg01.AddEnregInTablePeriodicite(ref strAddPeriodicitePriberelArg.strArg,
                    ref strAddPeriodicitePriberelArg.strMbu);

                //'Retour noenreg
                strAddPeriodicitePriberelArg.strMbu.vszMbuCodePeriodicite =
                    strAddPeriodicitePriberelArg.szCodePeriodiciteNew;

                // Reading the row back by code is how the new record number is obtained. If it is
                // not found, an SQL error dialog is shown.
                if (!this.ClassesDAO.RechEnregTables.bRechEnregTablePeriodiciteWithCode(strAddPeriodicitePriberelArg.strArg,
                    strAddPeriodicitePriberelArg.strMbu))
                {
                    szRequeteSql = "Erreur SQL\r\n";
                    szRequeteSql = szRequeteSql + "La périodicité n'a pu être créée.";
                    this.ClassesDAO.CopyLibrary.DialogMess(true,
                        szRequeteSql, "Logiciel Facturation");
                }

                // The record number read back is handed to the caller in vlMbuNoEnregNew.
                strAddPeriodicitePriberelArg.vlMbuNoEnregNew = strAddPeriodicitePriberelArg.strMbu.vlMbuNoEnreg;
            }

            // No early return precedes this line, so the connection opened at the start is closed
            // on every path, whether validation failed or the row was created.
            this.ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strAddPeriodicitePriberelArg.strArg.strTbaSql);
            return bFunctionRetour;
        }

        /// <summary>
        /// Maps a display label to its stored code: "Avant" gives "AVANT" and "Après" gives
        /// "APRES", without the accent. Matching is exact and case-sensitive, so "avant" or any
        /// other text gives an empty string.
        /// </summary>
        public string szRenvCodePlgTypeAvantApresPeriode(string szLibelleArg)
        {
            string szFunctionRetour;

            switch (this.ClassesDAO.CopyLibrary.szNullVide(szLibelleArg))
            {
                case "Avant":
                    szFunctionRetour = "AVANT";
                    break;
                case "Après":
                    szFunctionRetour = "APRES";
                    break;
                default:
                    szFunctionRetour = "";
                    break;
            }

            return szFunctionRetour;
        }

        /// <summary>
        /// Inverse of szRenvCodePlgTypeAvantApresPeriode: "AVANT" gives "Avant", "APRES" gives
        /// "Après", and anything else gives an empty string.
        /// </summary>
        public string szRenvLibellePlgTypeAvantApresPeriode(string szCodeArg)
        {
            string szFunctionRetour;

            switch (this.ClassesDAO.CopyLibrary.szNullVide(szCodeArg))
            {
                case "AVANT":
                    szFunctionRetour = "Avant";
                    break;
                case "APRES":
                    szFunctionRetour = "Après";
                    break;
                default:
                    szFunctionRetour = "";
                    break;
            }

            return szFunctionRetour;

        }

        /// <summary>
        /// Builds the display label from two codes: the period type (civil year, mission budget,
        /// mission, or budget activity line) and the boundary ("DEBUT" or "FIN"). That gives eight
        /// labels. An unknown code in either argument gives an empty string. For example,
        /// "DATES_MISSION" with "FIN" gives "Date fin mission".
        /// </summary>
        public string szRenvLibellePlgTypeDebutFinPeriode(string szCodeTypePeriodeArg,
            string szCodeTypeDebutFinPeriodeArg)
        {

            string szFunctionRetour;
            string szTmpAvant = this.ClassesDAO.CopyLibrary.szNullVide(szCodeTypePeriodeArg);

            switch (szTmpAvant)
            {

                case "DATES_ANNEE_CIVILE":
                    {
                        // The boundary code is tested inside each period type, so the same
                        // "DEBUT"/"FIN" pair yields a different label for each type.
                        switch (this.ClassesDAO.CopyLibrary.szNullVide(szCodeTypeDebutFinPeriodeArg))
                        {
                            case "DEBUT":
                                szFunctionRetour = "Date début année civile";
                                break;
                            case "FIN":
                                szFunctionRetour = "Date fin année civile";
                                break;
                            default:
                                szFunctionRetour = "";
                                break;
                        }
                        break;
                    }
                case "DATES_MISSION_BUDGET":
                    {
                        switch (this.ClassesDAO.CopyLibrary.szNullVide(szCodeTypeDebutFinPeriodeArg))
                        {
                            case "DEBUT":
                                szFunctionRetour = "Date début budget mission";
                                break;
                            case "FIN":
                                szFunctionRetour = "Date fin budget mission";
                                break;
                            default:
                                szFunctionRetour = "";
                                break;
                        }
                        break;
                    }
                case "DATES_MISSION":
                    {
                        switch (this.ClassesDAO.CopyLibrary.szNullVide(szCodeTypeDebutFinPeriodeArg))
                        {
                            case "DEBUT":
                                szFunctionRetour = "Date début mission";
                                break;
                            case "FIN":
                                szFunctionRetour = "Date fin mission";
                                break;
                            default:
                                szFunctionRetour = "";
                                break;
                        }
                        break;
                    }
                case "DATES_BUDGETS_ACTIVITES":
                    {
                        switch (this.ClassesDAO.CopyLibrary.szNullVide(szCodeTypeDebutFinPeriodeArg))
                        {
                            case "DEBUT":
                                szFunctionRetour = "Date début budget - ligne d'activité";
                                break;
                            case "FIN":
                                szFunctionRetour = "Date fin budget - ligne d'activité";
                                break;
                            default:
                                szFunctionRetour = "";
                                break;
                        }
                        break;
                    }
                // An unknown period type gives an empty label whatever the boundary code is.
                default:
                    {
                        szFunctionRetour = "";
                        break;
                    }
            }

            return szFunctionRetour;

        }

        /// <summary>
        /// Inverse of szRenvLibellePlgTypeDebutFinPeriode: it splits one of the eight labels back
        /// into its period-type and boundary codes, so each label that function produces
        /// round-trips to the same pair. Results come back through the two ref arguments rather
        /// than a return value.
        /// </summary>
        public void RenvCodesPlgTypeDebutFinPeriode(string szLibelleArg,
            ref string szCodeTypePeriodeArg,
            ref string szCodeTypeDebutFinPeriodeArg)
        {


            switch (this.ClassesDAO.CopyLibrary.szNullVide(szLibelleArg))
            {
                // Labels must match exactly, accents and spacing included; "Date début année
                // civile" gives DATES_ANNEE_CIVILE and DEBUT.
                case "Date début année civile":
                    szCodeTypePeriodeArg = "DATES_ANNEE_CIVILE";
                    szCodeTypeDebutFinPeriodeArg = "DEBUT";
                    break;
                case "Date fin année civile":
                    szCodeTypePeriodeArg = "DATES_ANNEE_CIVILE";
                    szCodeTypeDebutFinPeriodeArg = "FIN";
                    break;
                case "Date début budget mission":
                    szCodeTypePeriodeArg = "DATES_MISSION_BUDGET";
                    szCodeTypeDebutFinPeriodeArg = "DEBUT";
                    break;
                case "Date fin budget mission":
                    szCodeTypePeriodeArg = "DATES_MISSION_BUDGET";
                    szCodeTypeDebutFinPeriodeArg = "FIN";
                    break;
                case "Date début mission":
                    szCodeTypePeriodeArg = "DATES_MISSION";
                    szCodeTypeDebutFinPeriodeArg = "DEBUT";
                    break;
                case "Date fin mission":
                    szCodeTypePeriodeArg = "DATES_MISSION";
                    szCodeTypeDebutFinPeriodeArg = "FIN";
                    break;
                case "Date début budget - ligne d'activité":
                    szCodeTypePeriodeArg = "DATES_BUDGETS_ACTIVITES";
                    szCodeTypeDebutFinPeriodeArg = "DEBUT";
                    break;
                case "Date fin budget - ligne d'activité":
                    szCodeTypePeriodeArg = "DATES_BUDGETS_ACTIVITES";
                    szCodeTypeDebutFinPeriodeArg = "FIN";
                    break;
                default:
                    // An unrecognised label sets both codes to null, unlike the label functions
                    // above, which return an empty string.
                    szCodeTypePeriodeArg = null;
                    szCodeTypeDebutFinPeriodeArg = null;
                    break;
            }
        }
    }
}
