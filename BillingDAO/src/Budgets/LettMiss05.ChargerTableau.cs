/*
 * Loads the mission grid of a generic table from a database recordset, and provides two checks on
 * one grid line. Loading runs in a fixed order: build the columns, open the SQL Server base,
 * adjust records, set month column visibility and headers, fill the table, then open a query into
 * rcdMiss and turn each record into a new grid row, closing the recordset and the base at the end.
 * The two ref structures carry the shared state: recordset, grid, row index and connection
 * arguments. One check compares a line's old and new values; the other validates its collaborator
 * and quantième.
 */
using System;
using System.Windows.Forms;
using C = BillingDAO.ConstantsTypes;
using BillingDAO.Libraries;
using CalneLia.BillingCore.Database;


namespace BillingDAO.Budgets
{
    //**************************************************************
    // Date de Création : 08/01/2025
    // Nom              : clsLettMiss05
    // Factory          : No
    // Commentaire      : Fonctions communes pour Mission et dossier pour PRIBEREL Global
    //                       Partie 05
    // ------------------------ Révisions du module ------------------------ 
    // Date          Version    Description
    // 08/01/2025    01.00.00   Création de la procédure 
    //                          découpée dans la fonction frmListeOuvertes(int lIndexForm)
    //                          dans modLettMiss03
    //**************************************************************
    //******************************************************
    // Etat de l'analyse avec ORIGIN (EVC) : NON FAIT
    //****************************************************** 

    public partial class LettMiss05
    {
    #region "CHARGER TABLEAU GENERIQUE FOR DOSSIER LETTERE MISSION PRIBEREL GLOBAL FOR MISSION"
        //*-----------------------------------------------------------
        //* Procédure   : ChargerTableauGeneriqueForDossLettMissPriberelGlobForMission
        //* Type        : Sub
        //* Date		: 26/01/2017
        //* Libellé		: Charger tableau générique for dossier
        //*               Partie spécifique -> Lettre de mission
        //*               0x PRIBEREL Globale for Mission
        //* Commentaire	:
        //* ------------------------ Révisions ------------------------ 
        //* Date		  Programmeur	Description
        //* 26/01/2017	  v11.0.0.0	    Création de la procédure
        //*                             aTransfDocSur5 = clsLettMiss01.aTransfDocSur5 in S.ChargerTableauGeneriqueForDossLettMissPriberelGlob()
        //* 08/01/2025    01.00.00      Création de la procédure aLettMiss05.ChargerTableauGeneriqueForDossLettMissPriberelGlobForMission()
        //*                             suite à un découpage du fonctionnement dans Function frmListeOuvertes(Integer lIndexForm)
        //*                             dans modLettMiss03 
        //*-----------------------------------------------------------
        public void ChargerTableauGeneriqueForDossLettMissPriberelGlobForMission(ref C.StruMissionBudget strMissionBudgetArg, 
                                                                                  ref C.StruGestionMissDossPriberel strGestionMissDossPriberelArg)
        {
            // Columns are created first because every later step depends on them. The month
            // columns are later shown and titled, and DataGridView.Rows.Add throws when the grid
            // has no columns, so no record could be loaded before this call. The base is opened
            // only after the columns exist. The LettMiss04 adjustment that follows takes the same
            // two structures by ref, so anything it writes into them is what the steps below read.
            CreeColonnesTableauGeneriqueForLettMissPriberelGlob(ref strMissionBudgetArg);

            // Ouvrir la base SQLServer ADO
            ClassesDAO.LibraryBdd.OuvrirBaseSqlServerADO( strMissionBudgetArg.strArg, 
                                                          3, 
                                                          C.EnumBaseOpened.BaseGI, 
                                                          EnumAffDialogException.No, 
                                                          EnumEndPrgException.No);
            // Reglages .IsMbu dans le tableau generique for Missions
            ClassesDAO.LettMiss04.RechEnregInMpiAndTransfertBuaVersMpi(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // Month columns are made visible before their headers are named and before the table
            // is filled. The query is built only after that fill, so changing this order can
            // change what the query and the grid receive, because every call here works on the
            // same two ref structures. The header call is given the constant 1 and the query
            // builder the constant true, so this loading path always uses that one variant of
            // each.
            RendreVisibleColonnesMoisLettMissPriberelGlobForMission(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // Recherche du nom de mois/annees dans le fichier EntetBud pour renseigner les colonnes for Mois
            ClassesDAO.BudgetsDossier03.RensEnteteNameColonnesMoisMissBudgPriberelGlobForMission( ref strMissionBudgetArg, 
                                                                                             ref strGestionMissDossPriberelArg, 
                                                                                             1);
            // Remplir la tableau generique for dossier -> Lettre de mission
            // Partie spécifique -> lettre de mission PRIBEREL Globale 
            // Also called in lettre de mission PRIBEREL Globale for dossier -> Function aRemplirTbe()
            RemplirTbeForMissionPriberelGlobForLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

            // Renvoi de la requete du Tableau generique for dossier -> Lettre de mission
            // Mission PRIBEREL Global -> Pour recup des saisies for Mission for des mois with Quantieme <> ""
            var szArg = szRenvQryForTableauGeneriqueForLettMissPriberelGlob(ref strMissionBudgetArg, 
                                                                       ref strGestionMissDossPriberelArg, 
                                                                       true);
            // Ouvrir le recordset
            ClassesDAO.LibraryBdd.OpenRecordSetADODB( strMissionBudgetArg.rcdMiss, szArg, strMissionBudgetArg.strArg);

            //---------------------------------------------------------------
            // On charge le datagridview d'une dossier à partir d'un recordset
            //---------------------------------------------------------------
            if (strMissionBudgetArg.rcdMiss.RecordCount > 0)
            {
                // Positionner sur le premier enregistrement
                strMissionBudgetArg.rcdMiss.MoveFirst();
                // The loop only runs when the opened recordset reports at least one record.
                // Otherwise no row is added and the code goes straight to closing the recordset
                // and the base, leaving the grid with its columns only. The flag ends the loop
                // instead of a direct EOF test in the while condition.
                bool bEOFRcdMissToto = false;
                // lIndiceLigne lives in the shared structure and is passed to the grid transfer as
                // the target row, so it must step in line with Rows.Add. It restarts at zero on
                // each load, which makes the first record go to row 0.
                strMissionBudgetArg.lIndiceLigne = 0;
                // Each pass either handles one record or ends the loop. The EOF test is made at
                // the top of the pass, after the previous MoveNext, so the last record is still
                // processed and only the pass after it sets the flag.
                while (!bEOFRcdMissToto)
                {
                    // EOF turns true once MoveNext has moved past the last record. This check
                    // guards every read of rcdMiss made during the pass.
                    if (!(strMissionBudgetArg.rcdMiss.EOF))
                    {
                        // A blank row is added before the two transfers, so the row at index
                        // lIndiceLigne already exists when the second transfer writes into it. The
                        // first transfer runs while the recordset is still positioned on the
                        // current record, and the second is given the row index. Because MoveNext
                        // comes only after both, each record is read exactly once.
                        strMissionBudgetArg.grdDataGridPriberelGlob.Rows.Add();

                        // Function TransfertOneEnregRcdOnStruOneLineLettMissPriberelGlob()
                        TransfertOneEnregRcdOnStruOneLineLettMissPriberelGlob(ref strMissionBudgetArg, ref strGestionMissDossPriberelArg);

                        // Function TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid()
                        TransfertStruOneLineLettMissPriberelGlobOnOneLineDataGrid( ref strMissionBudgetArg, 
                                                                              ref strGestionMissDossPriberelArg,
                                                                              strMissionBudgetArg.lIndiceLigne);
                        // Passer au suivant --> Pour tester fin de dossier
                        strMissionBudgetArg.rcdMiss.MoveNext();
                        // The index grows after MoveNext so it names the next row to be added.
                        // Worked case: three records give rows 0, 1 and 2, and lIndiceLigne ends
                        // at 3, equal to the number of rows this load added.
                        strMissionBudgetArg.lIndiceLigne = strMissionBudgetArg.lIndiceLigne + 1;
                    }
                    else
                    {
                        // Reached on the pass after the last MoveNext. Setting the flag ends the
                        // loop, so the recordset and the base are closed below in both the loaded
                        // and the empty case.
                        bEOFRcdMissToto = true;
                    }
                }
            }
            //-------------------------------------------
            // Fermer le recordset
            //-------------------------------------------
            strMissionBudgetArg.rcdMiss.Close();


            // Fermer la base SQLServer ADO
            ClassesDAO.LibraryBdd.CloseBaseSqlServerADO(strMissionBudgetArg.strArg.strTbaSql);
        }

        //*-----------------------------------------------------------
        //* Fonction   : bLigneModifieeForLettMissPriberelGlobDataGrid
        //* Type        : Function
        //* Date		: 29/01/2017
        //* Libellé		: Tester si Datagridview a la ligne modifiee
        //* Commentaire	:
        //* ------------------------ Révisions ------------------------ 
        //* Date		  Programmeur	Description
        //* 29/01/2017    v11.0.0.0	    
        //*---------------------------------------------------------------------
        private bool bLigneModifieeForLettMissPriberelGlobDataGrid(ref C.StruOneLineLettMissPriberelGlob strOneLineLettMissPriberelGlobArg)
        {
            // Analyse de l'existence eventuelle de modifs sur la ligne aCurrentRow
            // Reglage for bLigneModifiee

            bool bLigneModifiee = false;

            // The flag starts false, and each block below runs only while no difference has been
            // found. Comparison therefore stops at the first differing pair and every later block
            // is skipped. The result does not depend on the order of the blocks, since any one
            // differing pair yields true.
            if (!bLigneModifiee)
            {
                // Each month slot holds an old and a new value. Both pass through the same
                // CopyLibrary.lNullZero conversion before the != compare, so the two sides are
                // compared in the same form. Worked case: Old01 = 30 and New01 = 45 differ, the
                // flag becomes true here, and the remaining 53 checks are skipped.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld01) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew01))
                {
                    // Setting the flag is the only effect of a difference. The differing pair is
                    // not recorded, so a caller learns only that the line changed, not which value
                    // changed.
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld02) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew02))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld03) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew03))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld04) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew04))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld05) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew05))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld06) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew06))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld07) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew07))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld08) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew08))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld09) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew09))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld10) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew10))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld11) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew11))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld12) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew12))
                {
                    bLigneModifiee = true;
                }
            }
            // The month pairs continue past twelve, up to slot 48. A slot added to the line
            // structure is not compared by this method unless a matching block is added here.
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld13) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew13))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld14) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew14))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld15) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew15))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld16) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew16))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld17) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew17))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld18) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew18))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld19) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew19))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld20) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew20))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld21) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew21))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld22) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew22))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld23) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew23))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld24) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew24))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld25) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew25))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld26) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew26))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld27) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew27))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld28) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew28))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld29) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew29))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld30) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew30))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld31) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew31))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld32) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew32))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld33) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew33))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld34) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew34))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld35) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew35))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld36) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew36))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld37) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew37))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld38) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew38))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld39) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew39))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld40) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew40))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld41) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew41))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld42) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew42))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld43) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew43))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld44) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew44))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld45) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew45))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld46) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew46))
                {
                    bLigneModifiee = true;
                }
            }
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld47) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew47))
                {
                    bLigneModifiee = true;
                }
            }
            // This is the last month slot, number 48. When every month pair matches, the test
            // moves on to the six non-month fields below.
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisOld48) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinMoisNew48))
                {
                    bLigneModifiee = true;
                }
            }
            // The collaborator code is a string, so it goes through szNullVide instead of
            // lNullZero. In C#, != on strings compares their content, so two equal codes held in
            // different string instances count as unchanged.
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissPriberelGlobArg.szCodeCollaboOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissPriberelGlobArg.szCodeCollaboNew))
                {
                    bLigneModifiee = true;
                }
            }
            // The cumulative minutes are compared separately from the monthly values. A change to
            // the total alone therefore also marks the line as changed, even when each month pair
            // matches.
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinutesCumulOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNbreMinutesCumulNew))
                {
                    bLigneModifiee = true;
                }
            }
            // The quantième pair is compared numerically through lNullZero, in the same way as the
            // month slots.
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlQuantiemeOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlQuantiemeNew))
                {
                    bLigneModifiee = true;
                }
            }
            // The record number pair is also part of the test. A line whose stored number differs
            // between its old and new values counts as modified even when no entered value
            // changed.
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNoEnregMbuOld) != ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlNoEnregMbuNew))
                {
                    bLigneModifiee = true;
                }
            }
            // The reference GUID pair is compared as a string through szNullVide, so it follows
            // the same content comparison as the collaborator code.
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissPriberelGlobArg.szRefGuidMbuOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissPriberelGlobArg.szRefGuidMbuNew))
                {
                    bLigneModifiee = true;
                }
            }
            // The periodicity code is the last string pair checked, and the last of all 54
            // comparisons.
            if (!bLigneModifiee)
            {
                if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissPriberelGlobArg.szCodePeriodiciteOld) != ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissPriberelGlobArg.szCodePeriodiciteNew))
                {
                    bLigneModifiee = true;
                }
            }

            // Returns true at the first differing pair among the 54 checked (48 month slots and
            // six other fields). It returns false only when all of them match.
            return bLigneModifiee;
        }

        //*-----------------------------------------------------------
        //* Fonction   : bTesterDatasPriberelForLettMissPriberelGlob
        //* Type        : Function
        //* Date		: 27/01/2017
        //* Libellé		: Verification avant enregistrement PRIBEREL
        //* Commentaire	:
        //* ------------------------ Révisions ------------------------ 
        //* Date		  Programmeur	Description
        //* 27/01/2017    v11.0.0.0	    
        //*---------------------------------------------------------------------
        private bool bTesterDatasPriberelForLettMissPriberelGlob(ref C.StruOneLineLettMissPriberelGlob strOneLineLettMissPriberelGlobArg, 
                                                                   ref C.StruMissionBudget strMissionBudgetArg,
                                                                   ref C.StruGestionMissDossPriberel strGestionMissDossPriberelArg,
                                                                   int lRowIndexArg,
                                                                   bool bDialogMessArg,
                                                                   bool bOpenCloseDataBaseArg)

        {
            // Starts true. Each failed check below sets it false and calls DialogMess, which
            // receives bDialogMessArg from the caller together with the message text.
            bool bTesterDatasPriberelForLettMissPriberelGlob = true;

            // Both the collaborator code and the collaborator name must be non-empty after
            // szNullVide, and either one empty fails the line. Worked case: a filled code with an
            // empty name still fails here.
            if (ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissPriberelGlobArg.szCodeCollaboNew) == ""||
                 ClassesDAO.CopyLibrary.szNullVide(strOneLineLettMissPriberelGlobArg.szNomCollaboNew) == "")
            {
                // The message text and title are fixed literals here. Only the flag passed in from
                // the caller varies between calls.
                ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg,
                                                  "Sélectionner un collaborateur.",
                                                  "Sage Gestion Cabinet Experts");
                
                bTesterDatasPriberelForLettMissPriberelGlob = false;
               // lNoZoneInError is set, to 0, only on this failure. The quantième failure below
               // leaves it at whatever value it already had.
               strMissionBudgetArg.lNoZoneInError =  0;
            }

            // The quantième is tested only when the collaborator check passed. A call therefore
            // shows at most one message and reports one failure.
            if (bTesterDatasPriberelForLettMissPriberelGlob)
            {
                // The allowed range is 0 to 31 inclusive. Worked cases: 0 and 31 pass, while -1
                // and 32 fail. lNullZero is applied once for each bound, so the same field is read
                // twice.
                if (ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlQuantiemeNew) < 0 ||
                     ClassesDAO.CopyLibrary.lNullZero(strOneLineLettMissPriberelGlobArg.vlQuantiemeNew) > 31)
                {
                    // The quantième message text comes from
                    // BudgetsActivites00.szRenvMessErrForQuantieme, unlike the collaborator
                    // message, which is written inline.
                    var szReturn = ClassesDAO.BudgetsActivites00.szRenvMessErrForQuantieme();

                    ClassesDAO.CopyLibrary.DialogMess(bDialogMessArg,
                                                      szReturn,
                                                      "Sage Gestion Cabinet Experts");

                    bTesterDatasPriberelForLettMissPriberelGlob = false;
                }
            }

            // Returns true only when both collaborator fields are filled and the quantième lies
            // between 0 and 31.
            return bTesterDatasPriberelForLettMissPriberelGlob;
        }
        #endregion
    }    
}
