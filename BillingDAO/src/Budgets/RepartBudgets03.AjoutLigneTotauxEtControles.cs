/*
 * Manages the grid of budget distribution lines for a mission or template: adding a line for a
 * chosen collaborator, checking every line before a distribution runs, and filling minute values
 * in the TempBudgAct08 work table. Each grid pass loads one row at a time into
 * strRecondPriberelArg.strOneLineRepartPriberelGlob, so that struct is shared scratch state whose
 * content depends on the last row read. Adding a line validates the current row, opens a
 * collaborator dialog, writes the new row, then inserts a matching TempBudgAct08 record numbered
 * one above the highest grid number and runs a stored procedure on that record set. The two check
 * passes leave their verdict in bEffectuerRepartition and the 1-based number of the last failing
 * row in lNoLastLineInError, and show a message on failure. The minutes update derives 48 minute
 * columns from the percentage columns and each record's total.
 */
using BillingDAO.ConstantsTypes;
using BillingDAO.Forms;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;
using System;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Classe RepartBudgets03
/// </summary>
namespace BillingDAO.Budgets
{
    /// <summary>
    /// Classe RepartBudgets03
    /// </summary>
    public partial class RepartBudgets03
    {

        /// <summary>
        /// RechNoEnregMaxTbeInGridAndAddOneEnregInTbe
        /// </summary>
        /// <param name="strGridGenerFormArg">strGridGenerFormArg</param>
        /// <param name="strRecondPriberelArg">strRecondPriberelArg</param>
        private void RechNoEnregMaxTbeInGridAndAddOneEnregInTbe(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Reset so the maximum is recomputed from scratch on every call; the null start value
            // is read through lNullZero both in the comparison and in the increment below.
            strRecondPriberelArg.vlNoEnregMaxTbe = null;

            for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                // Loading each row into strOneLineRepartPriberelGlob overwrites the struct. After the
                // loop it holds the last grid row, so callers must reload the line they need.
                TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                // Keeps the highest vlNoEnregTbe seen across all rows. For example, rows holding
                // 3, 7 and 5 leave 7.
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe) > ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNoEnregMaxTbe))
                    strRecondPriberelArg.vlNoEnregMaxTbe = strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe;
            }

            // The new record number is the grid maximum plus one, so 7 becomes 8. Only grid rows
            // are scanned, so numbers present in TempBudgAct08 but not in the grid play no part in
            // it.
            strRecondPriberelArg.vlNoEnregMaxTbe = ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.vlNoEnregMaxTbe) + 1;

            // Opens the connection for this method's own work; the insert, the procedure call and
            // the close below all pass strArg.strTbaSql.
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondPriberelArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.No);

            // INSERT ... SELECT over a literal value list guarded by NOT EXISTS: the record keyed
            // by user id (tbeNoPoste), file or template code, application code, vlNoEnregMisOld
            // and the new number is added only when no record with those five values exists yet,
            // so a repeated call with the same number inserts nothing. Every value followed by
            // another gets true on its helper call, and the last one before WHERE gets false.
            string szRequete = "Insert Into TempBudgAct08 (tbeNoPoste, tbeNoEnreg, tbeCodeDossier, ";
            szRequete += "tbeCodeApplication, tbeNoEnregMis) (Select ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMaxTbe, true);
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, true);
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart, true);
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);
            // The subquery must test the same five values as the list above; if they differ, the
            // guard no longer matches the row being inserted.
            szRequete += " Where Not Exists (Select * From TempBudgAct08 ";
            szRequete += " Where tbeNoPoste = ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), false);
            szRequete += " And tbeCodeDossier = ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, false);
            szRequete += " And tbeCodeApplication = ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart, false);
            szRequete += " And tbeNoEnregMis = ";
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);
            szRequete += " And tbeNoEnreg = ";
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMaxTbe, false);
            szRequete += "))";
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strRecondPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            // Runs procGIRenseignerNoMoisTbeWithTba for the whole user, file or template,
            // application and mission set; it receives no record number, so it is not limited to
            // the new record.
            szRequete = "EXECUTE procGIRenseignerNoMoisTbeWithTba ";
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.strArg.GetUserIdCoalaFrm(), true);
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeDossierOrModele, true);
            szRequete += ClassesDAO.Library.szRenvChaineSQL(strRecondPriberelArg.szCodeAppliRepart, true);
            szRequete += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondPriberelArg.vlNoEnregMisOld, false);

            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strRecondPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);

            // Closes the connection opened above once both statements have been executed.
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondPriberelArg.strArg.strTbaSql);
        }

        /// <summary>
        /// AddOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelGlob
        /// </summary>
        /// <param name="strGridGenerFormArg">strGridGenerFormArg</param>
        /// <param name="strRecondPriberelArg">strRecondPriberelArg</param>
        public void AddOneLineInDataGridPriberelWithStruRecondPriberelRepartPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            int lrowIndex;
            // Starts false and is assigned on both branches below before it is read.
            bool bOk = default;

            // Test de la ligne courante si elle existe
            if (strGridGenerFormArg.grdDataGrid.Rows.Count > 0)
                bOk = bTesterOneLineForForRepartPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg, strGridGenerFormArg.grdDataGrid.CurrentRow.Index, true);
            else
                bOk = true;

            // An empty grid counts as valid so the very first line can be added; otherwise the
            // current row must pass bTesterOneLineForForRepartPriberelGlob, and a failing row
            // stops the add before any dialog opens.
            if (bOk)
            {
                // The collaborator dialog is fully configured here before ShowDialog: budget-time
                // rights, gviGrpColArchiveVpdFrm set to 1 and, below, no undefined collaborator
                // allowed.
                FrmChoixCollabo01 frmChoixCollabo01 = new FrmChoixCollabo01(ArgumentsDAO, ClassesDAO);
                frmChoixCollabo01.clsDroitsPriberelFacturationVpdFrm.gEnumDroitsPriberelFacturationVpdFrm = EnumDroitsPriberelFacturation.BudgetTemps;
                frmChoixCollabo01.gviGrpColArchiveVpdFrm = 1;
                // A null type is switched as an empty string and, like any value other than the
                // two cases, matches neither, so gbCollaboObligatoireVpdFrm and the file filter
                // keep whatever the dialog holds after construction.
                switch (strRecondPriberelArg.szTypeTraitementRepart ?? "")
                {
                    case "REPART_MIS_GLOBAL":
                        {
                            // For a mission distribution a collaborator is required, and the
                            // choice is filtered by the file code currently held in
                            // strOneLineRepartPriberelGlob rather than by
                            // strRecondPriberelArg.szCodeDossierOrModele.
                            frmChoixCollabo01.gbCollaboObligatoireVpdFrm = true;
                            frmChoixCollabo01.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeDossierOrModele;
                            break;
                        }
                    case "REPART_MOD_GLOBAL":
                        {
                            // For a template distribution no collaborator is required and the file
                            // filter is cleared.
                            frmChoixCollabo01.gbCollaboObligatoireVpdFrm = false;
                            frmChoixCollabo01.clsDroitsPriberelFacturationVpdFrm.gszCodeDossierForCollaboFrm = null;
                            break;
                        }
                }

                frmChoixCollabo01.gbAvecCollaboIndefiniVpdFrm = false;

                frmChoixCollabo01.ShowDialog();

                // When the dialog is not validated, neither the grid nor TempBudgAct08 is touched.
                if (frmChoixCollabo01.gbValiderResFrm)
                {
                    // Cleared before the new row is filled so no value from a previously loaded
                    // row carries into it.
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.Initialize();

                    strGridGenerFormArg.grdDataGrid.Rows.Add();
                    // With DataGridViewElementStates.None every row matches, so this yields the
                    // index of the row just added.
                    lrowIndex = strGridGenerFormArg.grdDataGrid.Rows.GetLastRow(DataGridViewElementStates.None);

                    strRecondPriberelArg.strOneLineRepartPriberelGlob.szNomCollaboNew = frmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColNomCollabo;
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeCollaboNew = frmChoixCollabo01.clsChoixCollaborateur01Frm.strCol.vszColCodeCollabo;
                    // The collaborator must be written into the row now: the reload after the
                    // search reads the row back from the grid, so without this write the
                    // collaborator name and code would be lost. It also lets the search scan this
                    // row.
                    TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lrowIndex);
                    // Inserts the TempBudgAct08 record and leaves its number in vlNoEnregMaxTbe,
                    // which is copied onto the line just below.
                    RechNoEnregMaxTbeInGridAndAddOneEnregInTbe(ref strGridGenerFormArg, ref strRecondPriberelArg);

                    // The search overwrote strOneLineRepartPriberelGlob with the last grid row, so the
                    // new row is reloaded before its defaults are set.
                    TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lrowIndex);
                    // Links the grid row to the record just inserted. The month percentage total
                    // starts at 100, the exact value TesterCoherencePourcentageLigne demands of
                    // every line.
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe = strRecondPriberelArg.vlNoEnregMaxTbe;
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew = 100d;
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.szCodeDossierOrModele = strRecondPriberelArg.szCodeDossierOrModele;
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregMis = strRecondPriberelArg.vlNoEnregMisOld;
                    // The period of a new line comes from the ForAdd dates held on
                    // strRecondPriberelArg, not from any existing row.
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.vDateDebut = strRecondPriberelArg.vDateDebutBudgetMisForAdd;
                    strRecondPriberelArg.strOneLineRepartPriberelGlob.vDateFin = strRecondPriberelArg.vDateFinBudgetMisForAdd;
                    // Called only after every default above is set, so what it copies from the New
                    // fields already includes them.
                    SetNewValuesToOldValuesOnStruOneLineRepartPriberelGlob(ref strRecondPriberelArg.strOneLineRepartPriberelGlob);

                    // Writes the completed struct back over the same row that was reloaded from.
                    TransfertStruOneLineRepartPriberelGlobOnOneLineDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, lrowIndex);

                    // Moves the current cell to the first column of the new row, so a following
                    // add validates this row first.
                    DataGridView01.SetCurrentRowAndCurrentCell(ref strGridGenerFormArg.grdDataGrid, lrowIndex, 0, true);
                }
            }
        }

        /// <summary>
        /// SetTotauxPCentAndHeuresToZeroPriberelGlobAndDet
        /// </summary>
        /// <param name="strGridGenerFormArg">strGridGenerFormArg</param>
        /// <param name="strRecondPriberelArg">strRecondPriberelArg</param>
        public void SetTotauxPCentAndHeuresToZeroPriberelGlobAndDet(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Resets the two accumulators; AddTotauxPCentAndHeuresToZeroPriberelGlob only ever
            // adds to them, so any pass over the rows must begin with this call.
            strRecondPriberelArg.vlfPourcentageTotRepartition = 0d;
            strRecondPriberelArg.lNbreMinutesTotalesRepart = 0;
        }

        /// <summary>
        /// AddTotauxPCentAndHeuresToZeroPriberelGlob
        /// </summary>
        /// <param name="strGridGenerFormArg">strGridGenerFormArg</param>
        /// <param name="strRecondPriberelArg">strRecondPriberelArg</param>
        private void AddTotauxPCentAndHeuresToZeroPriberelGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // Adds the row currently loaded in strOneLineRepartPriberelGlob to the running totals,
            // so the row must be loaded first. For example, rows with 40 and 60 percent and 600
            // and 900 minutes leave totals of 100 and 1500.
            strRecondPriberelArg.vlfPourcentageTotRepartition = strRecondPriberelArg.vlfPourcentageTotRepartition + ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentHeuresTotNew);
            strRecondPriberelArg.lNbreMinutesTotalesRepart = strRecondPriberelArg.lNbreMinutesTotalesRepart + ClassesDAO.CopyLibrary.lNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNbreMinutesCumulNew);
        }

        /// <summary>
        /// TesterBeforeEffectuerRepartitionBudgetMissionGlob
        /// </summary>
        /// <param name="strGridGenerFormArg">strGridGenerFormArg</param>
        /// <param name="strRecondPriberelArg">strRecondPriberelArg</param>
        private void TesterBeforeEffectuerRepartitionBudgetMissionGlob(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // The totals must be zeroed before the loop, because
            // AddTotauxPCentAndHeuresToZeroPriberelGlob only adds to them.
            SetTotauxPCentAndHeuresToZeroPriberelGlobAndDet(ref strGridGenerFormArg, ref strRecondPriberelArg);
            // initialiser ici
            strRecondPriberelArg.bEffectuerRepartition = true;
            // Saves the counter label state before progress text overwrites it; it is restored
            // after the loop.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                // Each row is loaded and then validated. A failure clears the flag and stores the
                // 1-based row number; later failures overwrite it, so the message names the last
                // failing row. If 0-based rows 1 and 3 fail, lNoLastLineInError ends at 4.
                if (!bTesterDatasRepartPriberelGlob02(ref strRecondPriberelArg.strOneLineRepartPriberelGlob, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne), false, false))
                {
                    strRecondPriberelArg.bEffectuerRepartition = false;
                    strRecondPriberelArg.lNoLastLineInError = ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne) + 1;
                }
                // Totals are accumulated for every row, failing ones included.
                AddTotauxPCentAndHeuresToZeroPriberelGlob(ref strGridGenerFormArg, ref strRecondPriberelArg);
                // The progress text shows the 0-based index, while error messages use the 1-based
                // number.
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
            }

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            // The sum check runs only when every row passed; otherwise only the message below is
            // shown.
            if (strRecondPriberelArg.bEffectuerRepartition)
            {
                ClassesDAO.RepartBudgets01.TesterSommePourcentageRepartitionBudgetGlobDet(ref strRecondPriberelArg);
            }
            else
            {
                string szRechargementAuto = "La répartition du budget ne peut avoir lieu." + "\r\n";
                szRechargementAuto = szRechargementAuto + "La ligne " + Convert.ToString(strRecondPriberelArg.lNoLastLineInError);
                // The wording depends on bLineUsedInPlanning as it stands after the loop.
                if (strRecondPriberelArg.bLineUsedInPlanning)
                    szRechargementAuto = szRechargementAuto + " est reportée ou utilisée dans les plannings ou les alertes.";
                else
                    szRechargementAuto = szRechargementAuto + " est incomplète.";
                ClassesDAO.CopyLibrary.DialogMess(true, szRechargementAuto, "Sage Gestion Cabinet Experts");
            }

        }

        /// <summary>
        /// TesterCoherencePourcentageLigne
        /// </summary>
        /// <param name="strGridGenerFormArg">strGridGenerFormArg</param>
        /// <param name="strRecondPriberelArg">strRecondPriberelArg</param>
        private void TesterCoherencePourcentageLigne(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg)
        {
            // initialiser ici
            strRecondPriberelArg.bEffectuerRepartition = true;
            // Same pass as the one above but without totals: only each row's month percentage
            // total is checked.
            ClassesDAO.GestionCodeProduit11.SauverAffCompteurLblCompteurTxt(ref strGridGenerFormArg);
            for (int i = 0; i <= strGridGenerFormArg.grdDataGrid.Rows.Count - 1; i++)
            {
                strGridGenerFormArg.vlNoEnregLigne = i;
                TransfertOneLineOnStruOneLineRepartPriberelGlobDataGrid(ref strGridGenerFormArg, ref strRecondPriberelArg, ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne));
                // An exact floating-point comparison with 100, so 99.99 or 100.01 fails the row
                // just as 0 does.
                if (ClassesDAO.CopyLibrary.lfNullZero(strRecondPriberelArg.strOneLineRepartPriberelGlob.vlfPourcentageTotMoisNew) != 100d)
                {
                    strRecondPriberelArg.bEffectuerRepartition = false;
                    // Overwritten on each failure, so the message names the last failing row,
                    // counted from 1.
                    strRecondPriberelArg.lNoLastLineInError = ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne) + 1;
                }
                ClassesDAO.GestionCodeProduit11.AffCompteurLblCompteurTxt(ref strGridGenerFormArg, "Traitement en cours " + Convert.ToString(ClassesDAO.CopyLibrary.lNullZero(strGridGenerFormArg.vlNoEnregLigne)));
            }

            ClassesDAO.GestionCodeProduit11.RemettreAffCompteurLblCompteurTxtEtatInitial(ref strGridGenerFormArg);

            // Only failure is reported; on success bEffectuerRepartition is left true for the
            // caller to act on.
            if (!strRecondPriberelArg.bEffectuerRepartition)
            {
                string szRechargementAuto = "La répartition du budget ne peut avoir lieu." + "\r\n";
                szRechargementAuto = szRechargementAuto + "Sur la ligne " + Convert.ToString(strRecondPriberelArg.lNoLastLineInError);
                szRechargementAuto += ", la somme des pourcentages mois par mois n'est pas égale à 100%.";
                ClassesDAO.CopyLibrary.DialogMess(true, szRechargementAuto, "Sage Gestion Cabinet Experts");
            }

        }

        /// <summary>
        /// RensTbeNbreMinutesWithPourcentage()
        /// </summary>
        /// <param name="strGridGenerFormArg">strGridGenerFormArg</param>
        /// <param name="strRecondPriberelArg">strRecondPriberelArg</param>
        /// <param name="bAllEnregInTbeArg">bAllEnregInTbe</param>
        private void RensTbeNbreMinutesWithPourcentage(ref StruGridGenerForm strGridGenerFormArg, ref StruRecondPriberel strRecondPriberelArg, bool bAllEnregInTbeArg)
        {
            // hh closes each dbo.lfGIArrondi call by supplying its last two arguments and the
            // closing parenthesis; hh2 adds the comma between SET assignments, and the last
            // assignment uses hh alone so no comma precedes WHERE.
            var hh = ClassesDAO.Library.szRenvNbreSQLInteger(2, true) + " 1)";
            var hh2 = hh + ", ";
            string szRequete = "Update TempBudgAct08 Set ";
            // Each month column follows the same rule: percentage times total minutes, divided by
            // dbo.lfGIRenv100Pourcent(), then rounded. IsNull turns a missing percentage or total
            // into 0, so the product is 0 rather than NULL, and the Cast to Real makes the product
            // floating point. For example, a percentage of 25 with a total of 480 gives 12000,
            // which is then divided by the function's value and rounded.
            szRequete = szRequete + "tbeNbreMinutes01 = dbo.lfGIArrondi((IsNull(tbePourcentage01, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes02 = dbo.lfGIArrondi((IsNull(tbePourcentage02, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes03 = dbo.lfGIArrondi((IsNull(tbePourcentage03, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes04 = dbo.lfGIArrondi((IsNull(tbePourcentage04, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes05 = dbo.lfGIArrondi((IsNull(tbePourcentage05, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes06 = dbo.lfGIArrondi((IsNull(tbePourcentage06, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes07 = dbo.lfGIArrondi((IsNull(tbePourcentage07, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes08 = dbo.lfGIArrondi((IsNull(tbePourcentage08, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes09 = dbo.lfGIArrondi((IsNull(tbePourcentage09, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes10 = dbo.lfGIArrondi((IsNull(tbePourcentage10, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes11 = dbo.lfGIArrondi((IsNull(tbePourcentage11, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes12 = dbo.lfGIArrondi((IsNull(tbePourcentage12, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes13 = dbo.lfGIArrondi((IsNull(tbePourcentage13, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes14 = dbo.lfGIArrondi((IsNull(tbePourcentage14, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes15 = dbo.lfGIArrondi((IsNull(tbePourcentage15, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes16 = dbo.lfGIArrondi((IsNull(tbePourcentage16, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes17 = dbo.lfGIArrondi((IsNull(tbePourcentage17, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes18 = dbo.lfGIArrondi((IsNull(tbePourcentage18, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes19 = dbo.lfGIArrondi((IsNull(tbePourcentage19, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes20 = dbo.lfGIArrondi((IsNull(tbePourcentage20, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes21 = dbo.lfGIArrondi((IsNull(tbePourcentage21, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes22 = dbo.lfGIArrondi((IsNull(tbePourcentage22, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes23 = dbo.lfGIArrondi((IsNull(tbePourcentage23, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes24 = dbo.lfGIArrondi((IsNull(tbePourcentage24, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes25 = dbo.lfGIArrondi((IsNull(tbePourcentage25, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes26 = dbo.lfGIArrondi((IsNull(tbePourcentage26, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes27 = dbo.lfGIArrondi((IsNull(tbePourcentage27, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes28 = dbo.lfGIArrondi((IsNull(tbePourcentage28, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes29 = dbo.lfGIArrondi((IsNull(tbePourcentage29, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes30 = dbo.lfGIArrondi((IsNull(tbePourcentage30, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes31 = dbo.lfGIArrondi((IsNull(tbePourcentage31, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes32 = dbo.lfGIArrondi((IsNull(tbePourcentage32, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes33 = dbo.lfGIArrondi((IsNull(tbePourcentage33, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes34 = dbo.lfGIArrondi((IsNull(tbePourcentage34, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes35 = dbo.lfGIArrondi((IsNull(tbePourcentage35, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes36 = dbo.lfGIArrondi((IsNull(tbePourcentage36, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes37 = dbo.lfGIArrondi((IsNull(tbePourcentage37, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes38 = dbo.lfGIArrondi((IsNull(tbePourcentage38, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes39 = dbo.lfGIArrondi((IsNull(tbePourcentage39, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes40 = dbo.lfGIArrondi((IsNull(tbePourcentage40, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes41 = dbo.lfGIArrondi((IsNull(tbePourcentage41, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes42 = dbo.lfGIArrondi((IsNull(tbePourcentage42, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes43 = dbo.lfGIArrondi((IsNull(tbePourcentage43, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes44 = dbo.lfGIArrondi((IsNull(tbePourcentage44, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes45 = dbo.lfGIArrondi((IsNull(tbePourcentage45, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes46 = dbo.lfGIArrondi((IsNull(tbePourcentage46, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            szRequete = szRequete + "tbeNbreMinutes47 = dbo.lfGIArrondi((IsNull(tbePourcentage47, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh2;
            // The 48th and last assignment ends with hh so the WHERE clause can follow directly.
            szRequete = szRequete + "tbeNbreMinutes48 = dbo.lfGIArrondi((IsNull(tbePourcentage48, 0) * Cast(IsNull(tbeNbreMinutesTotal, 0) As Real)) / dbo.lfGIRenv100Pourcent(), " + hh;
            // The same WHERE builder is used with either scope. When bAllEnregInTbeArg is true it
            // covers every record for the user, file or template, and application. Otherwise it is
            // narrowed to the current line's vlNoEnregTbe, so strOneLineRepartPriberelGlob must already
            // hold that line.
            szRequete += szRenvQryWhereForTbe(ref strRecondPriberelArg.strArg, strRecondPriberelArg.szCodeAppliRepart, strRecondPriberelArg.szCodeDossierOrModele, strRecondPriberelArg.vlNoEnregMisOld, strRecondPriberelArg.strOneLineRepartPriberelGlob.vlNoEnregTbe, bAllEnregInTbeArg, false);

            // Executes the update on strArg.strTbaSql; unlike
            // RechNoEnregMaxTbeInGridAndAddOneEnregInTbe, this method makes no
            // OuvrirBaseSqlServerADO or CloseBaseSqlServerADO call of its own around it.
            ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szRequete, strRecondPriberelArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.No, EnumQUOTED_IDENTIFIER.No);
        }
    }
}
