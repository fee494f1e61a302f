using System.Windows.Forms;
using BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using BillingDAO.Missions;
using CalneLia.BillingCore.Database;
using BillingDAO.Tables;

namespace BillingDAO.Factures
{
    /// <summary>
    /// Classe pour les factures avec les DataGrid et DataGridView
    /// </summary>
    public partial class Factures02
    {
        #region Events and tests on DataGridView facture

        /// <summary>
        /// Procedure pour DataGridView -> lstLigneFact
        /// </summary>
        /// <param name="strRecondMissionArg"></param>
        /// <param name="lRowIndexArg"></param>
        /// <param name="lColumnIndexArg"></param>
        public void dtgViewForLstLigneFactCellValidated01(ref StruRecondMission strRecondMissionArg, int lRowIndexArg, int lColumnIndexArg)
        {
            // Variables locales
            bool bDtgRefresh;
            bool bRetOui;

            // Initialisations
            bRetOui = true;
            bDtgRefresh = false;

            // Transfert DtgOneLine vers strOneLineLigFact
            TransfertOneLineOnStruOneLineLigFactDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, lRowIndexArg);

            // Test si changement de valeurs
            if (!bLigneModifieeForLstLigneFactDataGrid(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact))
                bRetOui = false;

            // Validation runs only when the edited line differs from its stored values; an
            // unchanged line skips the column checks and the duplicate test.
            if (bRetOui == true)
            {
                // Début mode modification
                switch (lColumnIndexArg)
                {
                    case 0:
                        bDtgRefresh = bCellValidatedCodeCategorieForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, true, EnumEventOnCellDtg.CellValidating);
                        break;
                    case 1:
                        bDtgRefresh = true;
                        break;
                    case 2:
                        bDtgRefresh = bCellValidatingLibelleMission(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;
                    case 3:
                        bDtgRefresh = bCellValidatingCodeMillesime(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;
                    case 4:
                        bDtgRefresh = true;
                        break;
                    // Column 5 only recalculates the unit price shown as a hint and writes it back
                    // to the grid row.
                    case 5:
                        bDtgRefresh = true;

                        // Calcul du PU pour indication
                        CalcPrixVenteUnitaireNew(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact);

                        // Transfert struOneLineRfa vers l'enregistrement de la datagrid
                        TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);

                        break;
                    case 6:

                        // Arrondi du prix unitaire de la ligne de facture
                        ArrondirPrixUnitaireLigneFacture(ref strRecondMissionArg, lRowIndexArg, true);

                        // Total is recomputed only for a non-zero quantity; with zero or null
                        // quantity the rounded unit price is stored and the total is left alone.
                        // Example: quantity 3 and unit price 12.50 give a total of 37.50.
                        if (ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfNbreNew) != 0)
                        {
                            // Calcul du Prix total après Arrondi du prix unitaire de la ligne de facture
                            strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixTotalNew = ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfNbreNew) * ClassesDAO.CopyLibrary.lfNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfPrixUnitaireNew);

                            // Changement Montant en devise
                            CalcMontantEnDeviseNew(ref strRecondMissionArg);

                            // Transfert struOneLineRfa vers l'enregistrement de la datagrid
                            TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lRowIndexArg);
                        }

                        bDtgRefresh = true;
                        break;
                    case 7:
                        // Test correction/stockage/affichage de la valeur dans la cellule
                        bDtgRefresh = bCellValidatingPrixTotalNew(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;
                    // Column 8 has no case, so editing it never triggers the duplicate-line test.
                    case 9:
                        // Test Taux TVA pour PHF
                        bDtgRefresh = bTesteTauxTVAForPHFOnLstLigneFact(ref strRecondMissionArg, true, true);
                        break;
                    case 10:
                        // Test du Code Type Compte
                        bDtgRefresh = bCellValidatedCompteForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, EnumEventOnCellDtg.CellValidating);
                        break;
                    case 11:
                        // Test du code de la section analytique
                        bDtgRefresh = bCellValidatedSectionAnalytiqueForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, EnumCodeSectionAnalytiqueSaisie.CodeLibelle, EnumEventOnCellDtg.CellValidating);
                        break;
                    case 12:
                        // Test du libelle de la section analytique
                        bDtgRefresh = bCellValidatedSectionAnalytiqueForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, lColumnIndexArg, EnumCodeSectionAnalytiqueSaisie.Libelle, EnumEventOnCellDtg.CellValidating);
                        break;
                    case 13:
                        // Test de la colonne Edit Groupe Honoraires
                        bDtgRefresh = true;
                        break;
                    case 14:
                        // Test de la colonne Edit Message
                        bDtgRefresh = true;
                        break;
                    case 15:
                        // Test sur case acompte
                        bDtgRefresh = true;
                        break;
                }
                // Fin mode modification
            }

            // The duplicate-line test runs only when a column handler asked for a refresh; its
            // result is not used here.
            if (bDtgRefresh is true)
            {
                // Test ligne identique
                bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lRowIndexArg, false);
            }
        }

        /// <summary>
        /// Procedure pour DataGridView -> lstLigneFact
        /// </summary>
        /// <param name="strRecondMissionArg"></param>
        public bool bAddOneLineInDataGridPriberelWithStruOneLineLstLigneFact(ref StruRecondMission strRecondMissionArg)
        {
            // Constantes ou variables locales
            bool bAddOk;

            // Variables locales
            StruOneLineLigFact struOneLineLigFactOldArg = new StruOneLineLigFact();
            ClsChoixMission01 Mission01 = new ClsChoixMission01(ArgumentsDAO, ClassesDAO);
            TableSectionsAnalytiques strSectionAnalytiqueArg = new TableSectionsAnalytiques();

            int lDtgRowIndex;

            // Initialisation des tableaux
            struOneLineLigFactOldArg.Initialize();

            // Raz des variables pour gérer les résultats des missions
            Mission01.RazElementsForResultat();

            // Test si lignes de facturation
            if (strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows.Count > 0)
            {
                // Repérage du n° de la ligne courante
                lDtgRowIndex = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.CurrentRow.Index;

                // Transfert de la ligne de la grille dans la structure struOneLineLigFactOld
                TransfertOneLineOnStruOneLineLigFactDataGrid(ref strRecondMissionArg, ref struOneLineLigFactOldArg, lDtgRowIndex);

                // Teste la ligne active avant l'ajout de la nouvelle ligne
                bAddOk = bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, strRecondMissionArg.strModifyFacture.grdDataGridLigFact.CurrentRow.Index, true);
            }
            else
            {
                // An empty grid has no current line to check, so adding is always allowed.
                bAddOk = true;
            }

            if (bAddOk)
            {
                // Raz des données de la structure strOneLineLigFact
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.Initialize();

                // Ajout d'une ligne avec les valeurs par défaut dans la grille
                strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows.Add();

                // n° de la nouvelle ligne
                int lIndex = strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows.GetLastRow(DataGridViewElementStates.None);

                // Récupération des informations de la mission sélectionnée
                Mission01.strMis.vlMisNoEnreg = struOneLineLigFactOldArg.vlNoEnregMisNew;
                Mission01.LoadElementsResFrmWithNoEnregMisAndOpenCloseDatabase();

                // Remplissage des champs dans struOneLigneLigFact
                SetDatasNewMissionOnStruOneLineLigFact(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, ref Mission01);
                // Tax rate, sales account and analytic section are taken from the mission's
                // defaults after SetDatasNewMissionOnStruOneLineLigFact, so these assignments take
                // precedence over whatever that call wrote.
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew = Mission01.strMia.vlfMiaTauxTVA; // Taux de TVA
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew = Mission01.strMia.vszMiaCodeSectionAnalytique; // Section analytique de vente par défaut de la mission
                strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCompteNew = Mission01.strMia.vszMiaCompteVenteDefaut; // Compte de vente par défaut de la mission

                ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);

                // Testes Factures Honoraires
                if (strRecondMissionArg.strModifyFacture.strFac.vszFacEtat == "H")
                {
                    // Fee invoices (state "H") force category "PR" and deposit invoices force
                    // "AC"; the category rule is then applied to the new row index.
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew = "PR";
                    ApresModifCodeTypeCategorieRegleFacturation(ref strRecondMissionArg, lIndex);
                }
                else if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(strRecondMissionArg.strModifyFacture.strFac.viFacAcompte))
                {
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeCategorieNew = "AC";
                    // Correction pour déclenchement Titre pour Acompte
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew = null;
                    ApresModifCodeTypeCategorieRegleFacturation(ref strRecondMissionArg, lIndex);
                }

                // Récupération du libellé de la section analytique
                ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI,
                    EnumAffDialogException.Yes, EnumEndPrgException.Yes);
                strSectionAnalytiqueArg.vszSeaCodeSection = strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszCodeSectionAnalytiqueNew;
                if (ClassesDAO.RechEnregTables.bRechEnregTableSectionsAnalytiques(strRecondMissionArg.strArg, strSectionAnalytiqueArg, Mission01.strDosEntite))
                {
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vszLibelleSectionAnalytiqueNew = strSectionAnalytiqueArg.vszSeaLibelleSection;
                }
                ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

                // When the mission's group bills without VAT, the tax rate is cleared last so it
                // overrides both the mission default and the category rules.
                if (ClassesDAO.CopyLibrary.bRenvBooleanWithInteger(Mission01.strGra.viGraFactureSansTVA))
                {
                    strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlfTauxTVANew = null;
                }

                // Recopie des valeurs New dans les valeurs Old car nouvelle ligne !
                SetNewValuesToOldValuesOnStruOneLineLigFact(ref strRecondMissionArg.strModifyFacture.strOneLineLigFact);

                // Transfert les champs du struOneLigneLigFact dans la ligne du grid
                TransfertStruOneLineLigFactDataGridOnOneLineDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, true, lIndex);

                // Test ligne identique
                if (ClassesDAO.CopyLibrary.lNullZero(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregMisNew) != 0)
                {
                    bTesterOneLineForForLstLigneFact(ref strRecondMissionArg, lIndex, false);
                }

                //Positionne la ligne et la cellule courante
                DataGridView01.SetCurrentRowAndCurrentCell(ref strRecondMissionArg.strModifyFacture.grdDataGridLigFact, lIndex, 0, true);
            }

            return bAddOk; // Return True or False               
        }

        #endregion

        #region Delete lines

        /// <summary>
        /// Confirme suppression ligne et supprime dans la grid et en base
        /// </summary>
        /// <param name="strRecondMissionArg"></param>
        public void SuppressionLigForFactureWithStruOneLineLstLigneFact(ref StruRecondMission strRecondMissionArg)
        {
            // Variables locales
            string szMessageConfirm;

            bool bOk = true;

            // With no current row there is nothing to delete, and the method returns without
            // asking anything.
            if (!ClassesDAO.CopyLibrary.bTesteIsNull(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.CurrentRow))
            {

                // The current row is copied into strOneLineLigFact first because the confirmations
                // and the procedure arguments read the record number and flags from that
                // structure, not from the grid.
                TransfertOneLineOnStruOneLineLigFactDataGrid(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, strRecondMissionArg.strModifyFacture.grdDataGridLigFact.CurrentRow.Index);

                szMessageConfirm = "Confirmez-vous la suppression de cette ligne ?";
                if (ClassesDAO.Library.bDialogMess(true, szMessageConfirm, "Sage Gestion Cabinet Experts", EnumDefaultButtonMsgBoxYesNo.Yes) == false)
                    bOk = false;

                // Each confirmation step runs only if the previous one passed; refusing any of
                // them leaves both the grid and the database untouched.
                if (bOk)
                    bOk = bTesteConfirmeSupprAnnexe(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, false, true);
                if (bOk)
                    bOk = bTesteConfirmeSupprAcomptes(ref strRecondMissionArg, ref strRecondMissionArg.strModifyFacture.strOneLineLigFact, false);

                if (bOk)
                {
                    // The invoice data is reloaded before the call so the invoice number and limit
                    // flag passed to the procedure are current.
                    ClassesDAO.Factures01.bLoadDatasFacturesModifyWithStruRecondMission(ref strRecondMissionArg, false, false);
                    ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO(strRecondMissionArg.strArg, 3, EnumBaseOpened.BaseGI, EnumAffDialogException.Yes, EnumEndPrgException.Yes);

                    szMessageConfirm = "EXECUTE procGISupprOneLigFact ";
                    szMessageConfirm += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strOneLineLigFact.vlNoEnregLfa, true);
                    szMessageConfirm += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.lRenvNbreDecimalesForMonnaie(), true);
                    szMessageConfirm += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.CoalaIni.iRenvMajProdModif(), true);
                    szMessageConfirm += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strFac.vlFacNoEnreg, true);
                    szMessageConfirm += ClassesDAO.Library.szRenvNbreSQLInteger(strRecondMissionArg.strModifyFacture.strFac.viFacLimiterFraisComplAuxFO_AC, true);
                    szMessageConfirm += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyFacture.bSupprAnnexe), true);
                    szMessageConfirm += ClassesDAO.Library.szRenvNbreSQLInteger(ClassesDAO.Library.iRenvIntegerWithBoolean(strRecondMissionArg.strModifyFacture.bSupprAcomptes), false);
                    ClassesDAO.LibraryBdd.ExecuteRequeteSqlSvrADO(szMessageConfirm, strRecondMissionArg.strArg.strTbaSql, EnumAffDialogException.Yes, EnumEndPrgException.Yes, EnumQUOTED_IDENTIFIER.No);

                    ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strRecondMissionArg.strArg.strTbaSql);

                    strRecondMissionArg.strModifyFacture.bRechargerTableauLignesFactures = true;
                    strRecondMissionArg.strModifyFacture.bRechargerTableauEcheancier = true;
                    // Annexes and deposits are reloaded only when the matching confirmation asked
                    // to delete them along with the line; otherwise those tables are left as they
                    // are.
                    strRecondMissionArg.strModifyFacture.bRechargerTableauAnnexes = strRecondMissionArg.strModifyFacture.bSupprAnnexe ? true : false;
                    strRecondMissionArg.strModifyFacture.bRechargerTableauAcomptes = strRecondMissionArg.strModifyFacture.bSupprAcomptes ? true : false;

                    // The grid row is removed only after the procedure has run, and the reload
                    // flags above are set, so the grid stays in step with the database when the
                    // caller refreshes.
                    strRecondMissionArg.strModifyFacture.grdDataGridLigFact.Rows.RemoveAt(strRecondMissionArg.strModifyFacture.grdDataGridLigFact.CurrentRow.Index);
                }
            }
        }
        #endregion
    }
}
